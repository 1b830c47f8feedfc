/*
 * Reads ResidentialSiteDefinition values from XML as a single element, a named child or a list.
 * Each overload fills in a missing prefix with "ns" and a missing namespace manager with the
 * element's DefaultNamespaceManager before anything is read. The overloads that take a name pass
 * the single-element overload to a lookup helper as the reader for each element.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Sites.Residential;

public static class ResidentialSiteDefinitionXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResidentialSiteDefinition GetResidentialSiteDefinitionFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The defaults apply only to null arguments; an explicit empty prefix is passed through as
        // it is.
        return new ResidentialSiteDefinition(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResidentialSiteDefinition GetResidentialSiteDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The same prefix and manager are used both to find the child named propertyName and to
        // read it.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetResidentialSiteDefinitionFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResidentialSiteDefinition? TryGetResidentialSiteDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // This uses the TryGet form of the lookup, so a missing child is left to
        // TryGetObjectFromElement to handle.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetResidentialSiteDefinitionFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResidentialSiteDefinition> GetResidentialSiteDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Every matching element is parsed by the single-element overload with the shared prefix
        // and manager.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetResidentialSiteDefinitionFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResidentialSiteDefinition>? TryGetResidentialSiteDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // This is the TryGet variant of the list lookup, using the same defaults.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetResidentialSiteDefinitionFromElement);
    }
}
