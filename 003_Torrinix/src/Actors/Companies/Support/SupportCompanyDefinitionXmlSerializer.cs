/*
 * Adds XmlElement extension methods that build SupportCompanyDefinition records from XML,
 * mirroring the JSON set with element, named-child and array forms. Each one replaces a missing
 * prefix with "ns" and a missing namespace manager with one created from the element for "ns" and
 * the 2030.5 namespace. It then either calls the record's XML constructor or passes the
 * single-element method as the factory to the shared object and array helpers.
 */
using System.Diagnostics.CodeAnalysis;

namespace Torrinix.Actors.Companies.Support;

public static class SupportCompanyDefinitionXmlSerializer
{
    /// <summary>
    /// The fallback manager is built for the prefix "ns", so a caller passing another prefix should
    /// also pass a manager that binds it. Passing neither means child lookups use ns: in
    /// urn:ieee:std:2030.5:ns.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SupportCompanyDefinition GetSupportCompanyDefinitionFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        new SupportCompanyDefinition(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SupportCompanyDefinition GetSupportCompanyDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSupportCompanyDefinitionFromElement);


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SupportCompanyDefinition? TryGetSupportCompanyDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSupportCompanyDefinitionFromElement);


    /// <summary>
    /// Unlike the JSON array reader, this non-Try form is declared to return a nullable list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SupportCompanyDefinition>? GetSupportCompanyDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSupportCompanyDefinitionFromElement);


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SupportCompanyDefinition>? TryGetSupportCompanyDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSupportCompanyDefinitionFromElement);

}
