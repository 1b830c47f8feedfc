/*
 * Reads SelmelixStoragePermissions values from JSON, from XML element content and from XML
 * attributes, each method forwarding to a generic string-enum helper with the enum as type
 * argument. XML readers that take a property name replace a null prefix with "ns" but hand the
 * namespace manager on unchanged. Their prefix and manager parameters have no defaults, so callers
 * must pass both, even as null. Single-value Get readers return a plain enum and single-value
 * TryGet readers a nullable one; every array reader returns a non-nullable list type.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Reads SelmelixStoragePermissions from JSON string values via the generic string-enum helpers; how
/// names map to members is decided by those helpers.
/// </summary>
public static class SelmelixStoragePermissionsJsonSerializer
{
    /// <summary>
    /// The element itself must be the string value; the next overload reads a named property
    /// instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStoragePermissions GetSelmelixStoragePermissions(this JsonElement element) =>
        element.GetStringEnum<SelmelixStoragePermissions>();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStoragePermissions GetSelmelixStoragePermissions(this JsonElement element, string propertyName) =>
        element.GetStringEnum<SelmelixStoragePermissions>(propertyName);   

    /// <summary>
    /// The nullable return type leaves the caller to handle a null result.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStoragePermissions? TryGetSelmelixStoragePermissions(this JsonElement element, string propertyName) =>
        element.TryGetStringEnum<SelmelixStoragePermissions>(propertyName);   

    /// <summary>
    /// The element itself is read as the array of strings.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStoragePermissions> GetSelmelixStoragePermissionsArray(this JsonElement element) =>
        element.GetStringEnumArray<SelmelixStoragePermissions>();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStoragePermissions> GetSelmelixStoragePermissionsArray(this JsonElement element, string propertyName) =>
        element.GetStringEnumArray<SelmelixStoragePermissions>(propertyName);

    /// <summary>
    /// The list return type is not nullable, unlike TryGetSelmelixStoragePermissions, which is.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStoragePermissions> TryGetSelmelixStoragePermissionsArray(this JsonElement element, string propertyName) =>
        element.TryGetStringEnumArray<SelmelixStoragePermissions>(propertyName);

}

/// <summary>
/// XML readers for SelmelixStoragePermissions. The prefix falls back to "ns", but the namespace
/// manager is passed through as given, possibly null, unlike the composite schedule readers, which
/// build a default.
/// </summary>
public static class SelmelixStoragePermissionsXmlSerializer
{
    /// <summary>
    /// Reads the element's own content, so no prefix or namespace manager is involved and no "ns"
    /// default applies.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStoragePermissions GetSelmelixStoragePermissionsFromElement(this XmlElement element)=>
        element.GetStringEnumFromElement<SelmelixStoragePermissions>();

    /// <summary>
    /// For example, passing null, null reads propertyName with prefix "ns" and a null manager; no
    /// default manager is requested here, unlike the composite schedule readers.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStoragePermissions GetSelmelixStoragePermissionsFromElement(this XmlElement element,string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)=>
        element.GetStringEnumFromElement<SelmelixStoragePermissions>(propertyName,defaultPrefix??"ns",nsmgr);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStoragePermissions? TryGetSelmelixStoragePermissionsFromElement(this XmlElement element,string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)=>
        element.TryGetStringEnumFromElement<SelmelixStoragePermissions>(propertyName,defaultPrefix??"ns",nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStoragePermissions> GetSelmelixStoragePermissionsArrayFromElement(this XmlElement element,string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)=>
        element.GetStringEnumArrayFromElement<SelmelixStoragePermissions>(propertyName,defaultPrefix??"ns",nsmgr);
    
    /// <summary>
    /// Despite the TryGet name, the return type is the same non-nullable list as the Get reader
    /// above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStoragePermissions> TryGetSelmelixStoragePermissionsArrayFromElement(this XmlElement element,string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)=>
        element.TryGetStringEnumArrayFromElement<SelmelixStoragePermissions>(propertyName,defaultPrefix??"ns",nsmgr);


// for XML attributes
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStoragePermissions GetSelmelixStoragePermissionsFromAttribute(this XmlElement element,string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)=>
        element.GetStringEnumFromAttribute<SelmelixStoragePermissions>(propertyName,defaultPrefix??"ns",nsmgr);

    /// <summary>
    /// Reads an attribute of the element rather than a child element, with the same "ns" fallback;
    /// the nullable return leaves null handling to the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStoragePermissions? TryGetSelmelixStoragePermissionsFromAttribute(this XmlElement element,string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)=>
        element.TryGetStringEnumFromAttribute<SelmelixStoragePermissions>(propertyName,defaultPrefix??"ns",nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStoragePermissions> GetSelmelixStoragePermissionsArrayFromAttribute(this XmlElement element,string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)=>
        element.GetStringEnumArrayFromAttribute<SelmelixStoragePermissions>(propertyName,defaultPrefix??"ns",nsmgr);
    
    /// <summary>
    /// The attribute array readers follow the element array ones: same arguments, and the same
    /// non-nullable list type for Get and TryGet.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStoragePermissions> TryGetSelmelixStoragePermissionsArrayFromAttribute(this XmlElement element,string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)=>
        element.TryGetStringEnumArrayFromAttribute<SelmelixStoragePermissions>(propertyName,defaultPrefix??"ns",nsmgr);


}
