/*
 * Adds XmlElement extension methods that build SupportCompany objects from XML, following the same
 * pattern as the definition readers. A missing prefix becomes "ns", and a missing namespace
 * manager is created from the element for "ns" and the 2030.5 namespace. The single-element form
 * calls the SupportCompany XML constructor. The named, Try and array forms hand that method to the
 * shared helpers as the factory.
 */
using System.Diagnostics.CodeAnalysis;

namespace Torrinix.Actors.Companies.Support;

public static class SupportCompanyXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SupportCompany GetSupportCompanyFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
		new SupportCompany(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// The prefix and manager resolved here are the ones handed to the helper for finding the named
    /// child, so the fallbacks apply to that lookup as well.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SupportCompany GetSupportCompanyFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
		xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSupportCompanyFromElement);


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SupportCompany? TryGetSupportCompanyFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
		xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSupportCompanyFromElement);


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SupportCompany>? GetSupportCompanyArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
		xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSupportCompanyFromElement);


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SupportCompany>? TryGetSupportCompanyArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
		xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSupportCompanyFromElement);

}
