using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Sites;

/// <summary>
/// Defines the <see cref="XmlElement"/> deserializer for the <see cref="SiteDataPoint"/> type.
/// </summary>
public static class SiteDataPointXmlSerializer
{
    /// <summary>
    /// Parses a <see cref="SiteDataPoint"/> from <paramref name="xmlElement"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> instance to be parsed.</param>
    /// <param name="defaultPrefix">The default XML prefix</param>
    /// <param name="nsmgr"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SiteDataPoint GetSiteDataPointFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // With no prefix given, "ns" is bound to the IEEE 2030.5 namespace, so child lookups
        // resolve against that schema by default. The prefix default must match the prefix that
        // the default namespace manager registers.
        return new SiteDataPoint(xmlElement, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// Parses a <see cref="SiteDataPoint"/> from a <paramref name="propertyName"/> in <paramref name="xmlElement"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> instance to be parsed.</param>
    /// <param name="propertyName">The name of that property to be parsed.</param>
    /// <param name="defaultPrefix">The default XML prefix</param>
    /// <param name="nsmgr"></param>
    /// <returns></returns>
    /// <exception cref="KeyNotFoundException"></exception>
    /// <exception cref="JsonException"></exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SiteDataPoint GetSiteDataPointFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The defaults are resolved here and passed on to the single-element overload, so nested
        // parsing uses the same prefix and manager.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetSiteDataPointFromElement);
    }

    /// <summary>
    /// Tries to parse a <see cref="SiteDataPoint"/> from a <paramref name="propertyName"/> in <paramref name="xmlElement"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> instance to be parsed.</param>
    /// <param name="propertyName">The name of that property to be parsed.</param>
    /// <param name="defaultPrefix">The default XML prefix</param>
    /// <param name="nsmgr"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SiteDataPoint? TryGetSiteDataPointFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Returns null when the child element is absent, where the required variant throws; the
        // same defaults apply.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetSiteDataPointFromElement);
    }

    /// <summary>
    /// Parses an array of <see cref="SiteDataPoint"/>s from a <paramref name="propertyName"/> in <paramref name="xmlElement"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> instance to be parsed.</param>
    /// <param name="propertyName">The name of that property to be parsed.</param>
    /// <param name="defaultPrefix">The default XML prefix</param>
    /// <param name="nsmgr"></param>
    /// <returns></returns>
    /// <exception cref="KeyNotFoundException"></exception>
    /// <exception cref="JsonException"></exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SiteDataPoint> GetSiteDataPointArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Every matching child is parsed with the single-element overload under the same prefix
        // and namespace manager.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetSiteDataPointFromElement);
    }

    /// <summary>
    /// Tries to parse an array of <see cref="SiteDataPoint"/>s from a <paramref name="propertyName"/> in <paramref name="xmlElement"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> instance to be parsed.</param>
    /// <param name="propertyName">The name of that property to be parsed.</param>
    /// <param name="defaultPrefix">The default XML prefix</param>
    /// <param name="nsmgr"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SiteDataPoint>? TryGetSiteDataPointArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Returns null when no such child element exists, where the required variant throws.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetSiteDataPointFromElement);
    }
}
