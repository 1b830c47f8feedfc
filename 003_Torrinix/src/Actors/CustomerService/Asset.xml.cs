using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.CustomerService;

/// <summary>
/// Builds Asset values from XML elements; each overload falls back to the prefix "ns" and the
/// element's default namespace manager when none is passed.
/// </summary>
public static class AssetXmlSerializer
{
    /// <summary>
    /// Gets the <see cref="Asset"/> via its corresponding XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element from which to retrieve the adapter.</param>
    /// <param name="defaultPrefix">An optional string representing the default namespace prefix to use.</param>
    /// <param name="nsmgr">An optional XmlNamespaceManager to manage XML namespaces.</param>
    /// <returns>An <see cref="Asset"/> object obtained from the specified XML element.</returns>    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Asset GetAssetFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The manager comes from the element itself only when the caller gives none, so a shared
        // manager passed in is never replaced.
        nsmgr ??= xmlElement.DefaultNamespaceManager();
        return new Asset(xmlElement, defaultPrefix ?? "ns", nsmgr);
    }

    /// <summary>
    /// Gets the <see cref="Asset"/> from a specified property within an XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the XML information.</param>
    /// <param name="propertyName">The name of the XML element's property containing the <see cref="Asset"/> to retrieve.</param>
    /// <param name="defaultPrefix">An optional string representing the default namespace prefix to use.</param>
    /// <param name="nsmgr">An optional XmlNamespaceManager to manage XML namespaces.</param>
    /// <returns>A <see cref="Asset"/> object representing the element with the specified <paramref name="propertyName"/>.</returns>    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Asset GetAssetFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAssetFromElement);
 
    /// <summary>
    /// Try variant of the property lookup; the nullable return lets a missing property come back as
    /// null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Asset? TryGetAssetFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAssetFromElement);

    /// <summary>
    /// Collects every Asset under the named property, each one read through the single-element
    /// overload above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Asset> GetAssetArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAssetFromElement);

    /// <summary>
    /// Nullable counterpart of the array lookup, with the same "ns" and namespace-manager defaults.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Asset>? TryGetAssetArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAssetFromElement);
}
