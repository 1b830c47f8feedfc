/*
 * Adds extension methods that turn a JsonElement or an XmlElement into ChargingProfile instances,
 * one at a time or as read-only lists. Each direct overload calls a ChargingProfile constructor.
 * The property-name, Try and array overloads pass that direct overload to a generic helper from
 * the shared JSON or XML extensions, so reading profile fields happens only in the constructors.
 * On the XML side, a default prefix and namespace manager are filled in before any constructor or
 * helper sees them, so neither value reaches them as null.
 */
#nullable enable

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;



using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public static class ChargingProfileJsonSerializer
{
    /// <summary>
    /// This is the direct conversion, and the other JSON overloads in this class reuse it as the
    /// parser for each element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChargingProfile GetChargingProfile(this JsonElement element)
        => new ChargingProfile(element);

    /// <summary>
    /// The shared helper receives the property name and the direct overload as a method group, so
    /// looking up the property and building the profile stay separate.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChargingProfile GetChargingProfile(this JsonElement element, string propertyName)
        => element.GetObject<ChargingProfile>(propertyName, GetChargingProfile);

    /// <summary>
    /// It matches the overload above, except that it goes through the Try helper and its result
    /// type is nullable.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChargingProfile? TryGetChargingProfile(this JsonElement element, string propertyName)
        => element.TryGetObject<ChargingProfile>(propertyName, GetChargingProfile);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChargingProfile> GetChargingProfileArray(this JsonElement element)
        => element.GetObjectArray<ChargingProfile>(GetChargingProfile);

    /// <summary>
    /// Both array forms pass the same direct overload, so each list item is built the same way as a
    /// single profile.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChargingProfile> GetChargingProfileArray(this JsonElement element, string propertyName)
        => element.GetObjectArray<ChargingProfile>(propertyName, GetChargingProfile);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChargingProfile>? TryGetChargingProfileArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray<ChargingProfile>(propertyName, GetChargingProfile);
}

public static class ChargingProfileXmlSerializer
{
    /// <summary>
    /// When nsmgr is null, a manager is built that binds "ns" to the urn:ieee:std:2030.5:ns
    /// namespace. It binds only "ns", even when defaultPrefix was given some other value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChargingProfile GetChargingProfileFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new ChargingProfile(xmlElement, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// The generic helper gets the direct overload as its per-element parser, together with the
    /// prefix and manager resolved here.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChargingProfile GetChargingProfileFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement<ChargingProfile>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetChargingProfileFromElement);

    /// <summary>
    /// Only the helper and the nullable result type differ from the named-element overload above.
    /// The defaults are resolved in the same way.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChargingProfile? TryGetChargingProfileFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement<ChargingProfile>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetChargingProfileFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChargingProfile> GetChargingProfileArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement<ChargingProfile>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetChargingProfileFromElement);

    /// <summary>
    /// The array variants differ only in which helper they call. Defaults are resolved once, before
    /// the helper runs, and not once per list item.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChargingProfile>? TryGetChargingProfileArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement<ChargingProfile>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetChargingProfileFromElement);
}
