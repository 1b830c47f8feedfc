/*
 * Extension methods that turn an XmlElement into ConfigurationDefinition records, singly or as
 * lists, in required and optional forms. When no prefix is given, "ns" is used. When no namespace
 * manager is given, one is built from the element that maps "ns" to the urn:ieee:std:2030.5:ns
 * namespace. The element-level overload calls the internal XML constructor, and the named-property
 * overloads pass it to the generic object helpers as the per-object parser.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace Torrinix.Actors.Configuration;

public static class ConfigurationDefinitionXmlSerializer
{
    #region Singles
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurationDefinition GetConfigurationDefinitionFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The default manager is only built when nsmgr is null, because the ?? right side runs
        // only then; passing a manager skips this work on repeated calls.
        return new ConfigurationDefinition(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurationDefinition GetConfigurationDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The resolved prefix and manager go to the helper together with the element-level parser,
        // which reads each matched child.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetConfigurationDefinitionFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurationDefinition? TryGetConfigurationDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Optional form; the nullable result reports a missing child without a value.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetConfigurationDefinitionFromElement);
    }
    #endregion

    #region Arrays
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConfigurationDefinition> GetConfigurationDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Reads every matching child as a definition, with the same prefix and manager defaults.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetConfigurationDefinitionFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConfigurationDefinition>? TryGetConfigurationDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Optional list form; callers get null-capable results instead of a required list.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetConfigurationDefinitionFromElement);
    }
    #endregion
}
