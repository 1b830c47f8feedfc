/*
 * Extension methods that read Configuration objects from an XmlElement, singly or as lists, in
 * required and optional forms. They follow the same defaults as the ConfigurationDefinition
 * reader. A null prefix becomes "ns", and a null namespace manager is replaced by one built from
 * the element that maps "ns" to urn:ieee:std:2030.5:ns. The element-level overload calls the
 * Configuration constructor that takes an element, a prefix and a manager, and the named-property
 * overloads pass it to the generic helpers as the parser.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace Torrinix.Actors.Configuration;

public static class ConfigurationXmlSerializer
{
    #region Singles
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Configuration GetConfigurationFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The manager is built only when none was passed, so callers reading many elements can
        // pass one manager to avoid rebuilding it.
        return new Configuration(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Configuration GetConfigurationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The helper finds the named child and applies the element-level parser to it, using the
        // resolved prefix and manager.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetConfigurationFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Configuration? TryGetConfigurationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Nullable form for a child that may be absent.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetConfigurationFromElement);
    }
    #endregion

    #region Arrays
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Configuration> GetConfigurationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Each matching child element is parsed into its own Configuration.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetConfigurationFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Configuration>? TryGetConfigurationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Optional list form, mirroring the other TryGet readers.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetConfigurationFromElement);
    }
    #endregion
}
