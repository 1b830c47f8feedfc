/*
 * Extension methods that read ConfigurableComponentType values from an XmlElement, either from
 * child elements or from attributes. Each method fixes the enum type and delegates to a generic
 * string-enum helper, so the parsing rules live in those helpers. Every overload that takes a
 * prefix replaces a null prefix with "ns" before delegating. The namespace manager is passed on
 * exactly as given, unlike the ConfigurationDefinition and Configuration readers, which build a
 * default manager when none is supplied. Single values and lists each come in required and
 * optional forms, and the optional forms return null-capable results.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace Torrinix.Actors.Configuration;

public static class ConfigurableComponentTypeXmlSerializer
{
    #region Singles
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurableComponentType GetConfigurableComponentTypeFromElement(this XmlElement element)
    {
        // The element's own content is read, so no name, prefix or namespace manager is needed.
        return element.GetStringEnumFromElement<ConfigurableComponentType>();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurableComponentType GetConfigurableComponentTypeFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // A null prefix becomes "ns", so "status" would be looked up with the prefix "ns" through
        // the given manager; that manager must therefore map "ns" when no prefix is passed.
        return element.GetStringEnumFromElement<ConfigurableComponentType>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurableComponentType? TryGetConfigurableComponentTypeFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // Same lookup as the required form, but the result is nullable so an absent child can be
        // reported without a value.
        return element.TryGetStringEnumFromElement<ConfigurableComponentType>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
    #endregion

    #region Arrays
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConfigurableComponentType> GetConfigurableComponentTypeArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // Reads a list of enum values from child elements named propertyName, with the same "ns"
        // fallback for a null prefix.
        return element.GetStringEnumArrayFromElement<ConfigurableComponentType>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConfigurableComponentType>? TryGetConfigurableComponentTypeArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // Optional list form; the nullable list lets callers distinguish a missing entry.
        return element.TryGetStringEnumArrayFromElement<ConfigurableComponentType>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
    #endregion
    #region Attributes Singles
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurableComponentType GetConfigurableComponentTypeFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // Reads the enum from an attribute rather than a child element; the prefix and manager are
        // still passed, with the same "ns" fallback.
        return element.GetStringEnumFromAttribute<ConfigurableComponentType>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurableComponentType? TryGetConfigurableComponentTypeFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // Nullable attribute read, for attributes that may be left out.
        return element.TryGetStringEnumFromAttribute<ConfigurableComponentType>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
    #endregion

    #region Attributes Arrays
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConfigurableComponentType> GetConfigurableComponentTypeArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // Reads several enum values from attribute data named propertyName.
        return element.GetStringEnumArrayFromAttribute<ConfigurableComponentType>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConfigurableComponentType>? TryGetConfigurableComponentTypeArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // Optional form of the attribute list read, returning a nullable list.
        return element.TryGetStringEnumArrayFromAttribute<ConfigurableComponentType>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
    #endregion
}
