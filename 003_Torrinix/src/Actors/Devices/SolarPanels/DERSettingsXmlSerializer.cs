using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.SolarPanels;

/// <summary>
/// Extension methods for deserializing <see cref="DERSettings"/> from XML element.
/// </summary>
public static class DERSettingsXmlSerializer
{
    /// <summary>
    /// Gets the DER settings from the XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the info.</param>
    /// <param name="defaultPrefix">The default prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    /// <returns>The DER settings.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DERSettings GetDERSettingsFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // With no prefix and no manager given, the element is read under the "ns" prefix bound to
        // the 2030.5 namespace; a caller passing its own manager must bind its prefix the same
        // way, or lookups will find nothing.
        return new(
            xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// Gets the DER settings from the XML element at the specified property name.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the info.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <param name="defaultPrefix">The default prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    /// <returns>The DER settings.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DERSettings GetDERSettingsFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The prefix and namespace defaults are resolved here, once, and then handed to the shared
        // helper, so the nested conversion gets the same prefix and manager as the outer lookup.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDERSettingsFromElement);
    }

    /// <summary>
    /// Gets the DER settings from the XML element at the specified property name, if it exists.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the info.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <param name="defaultPrefix">The default prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    /// <returns>The DER settings, or null if the property does not exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DERSettings? TryGetDERSettingsFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Returns null when the named child element is absent; the same "ns" and 2030.5 defaults
        // apply as for the non-Try overload.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDERSettingsFromElement);
    }

    /// <summary>
    /// Gets the DER settings array from the XML element at the specified property name.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the info.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <param name="defaultPrefix">The default prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    /// <returns>The DER settings array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DERSettings> GetDERSettingsArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Each matching child is converted with GetDERSettingsFromElement under the one resolved
        // prefix and manager, so all the items share a single namespace context.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDERSettingsFromElement);
    }

    /// <summary>
    /// Gets the DER settings array from the XML element at the specified property name, if it exists.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the info.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <param name="defaultPrefix">The default prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    /// <returns>The DER settings array, or null if the property does not exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DERSettings>? TryGetDERSettingsArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Returns null rather than an empty list when the named element is missing, the same as
        // the JSON Try variant.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDERSettingsFromElement);
    }
}
