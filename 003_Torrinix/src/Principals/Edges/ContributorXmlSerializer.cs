/*
 * Extension readers that build Contributor values from XML, either from the element itself or from
 * a named child property, singly or as a list. Each method replaces a null prefix with "ns" and a
 * null namespace manager with the element's DefaultNamespaceManager(). The property-based
 * overloads then hand GetContributorFromElement to the generic object helpers as the per-element
 * parser. The Try overloads return nullable results, where the plain ones return non-null types.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Principals.Edges;

namespace Torrinix.Principals.Edges;

public static class ContributorXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Contributor GetContributorFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Contributor's XML constructor does the field reading and receives the resolved prefix
        // and manager.
        return new Contributor(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Contributor GetContributorFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetContributorFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Contributor? TryGetContributorFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetContributorFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Contributor> GetContributorArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetContributorFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Contributor>? TryGetContributorArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetContributorFromElement);
}
