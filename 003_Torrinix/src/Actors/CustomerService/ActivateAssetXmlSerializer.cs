/*
 * Extension methods that turn XML elements into ActivateAsset objects, singly or as lists, in the
 * IEEE 2030.5 namespace. The overload taking only an element calls the ActivateAsset constructor
 * directly. Every propertyName overload hands that overload, as a delegate, to a shared Torrinix
 * helper that works on the named property. When the caller omits them, the prefix falls back to
 * "ns" and the namespace manager to one built for the element from "ns" and
 * urn:ieee:std:2030.5:ns.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
#nullable enable
namespace Torrinix.Actors.CustomerService;

public static class ActivateAssetXmlSerializer
{
    /// <summary>
    /// The other overloads reuse this entry point. The fallback manager is built from the fixed
    /// "ns" prefix, not from defaultPrefix, so a caller passing another prefix should also pass a
    /// manager that knows it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ActivateAsset GetActivateAssetFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new ActivateAsset(xmlElement, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ActivateAsset GetActivateAssetFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetActivateAssetFromElement);

    /// <summary>
    /// Unlike the Get overload above, the result type is nullable, so callers must handle a null
    /// ActivateAsset.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ActivateAsset? TryGetActivateAssetFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetActivateAssetFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ActivateAsset>? GetActivateAssetArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetActivateAssetFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ActivateAsset>? TryGetActivateAssetArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetActivateAssetFromElement);

}
