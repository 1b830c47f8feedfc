/*
 * Binds the generic string-enum readers to EvChargingState, so callers get typed JSON and XML
 * accessors without naming the type argument. Every method is a single inlined forward. The JSON
 * group reads from a JsonElement and the XML group from an XmlElement; the Get, TryGet and Array
 * variants each pick the matching generic helper. The classes hold no state, and no method checks
 * or converts its arguments beyond defaulting the XML prefix.
 */
#nullable enable

using System.Collections.Concurrent;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// JSON readers that take the state from a string value rather than from a number.
/// </summary>
public static class EvChargingStateJsonSerializer{
    /// <summary>
    /// AggressiveInlining asks the JIT to fold these one-line forwards into the caller, so the
    /// typed names add no call cost.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EvChargingState GetEvChargingState(this JsonElement element)
        => element.GetStringEnum<EvChargingState>();
    /// <summary>
    /// The property name goes to the helper unchanged; the element-only overload above passes no
    /// name at all.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EvChargingState GetEvChargingState(this JsonElement element, string propertyName)
         => element.GetStringEnum<EvChargingState>(propertyName);
    /// <summary>
    /// The return type is EvChargingState?, so callers must handle null, unlike the plain Get
    /// overload's non-nullable result.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EvChargingState? TryGetEvChargingState(this JsonElement element, string propertyName)
         => element .TryGetStringEnum<EvChargingState>( propertyName);
    /// <summary>
    /// Array readers return IReadOnlyList, so callers cannot change the list through the returned
    /// reference.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EvChargingState> GetEvChargingStateArray(this JsonElement element)
        => element.GetStringEnumArray<EvChargingState>();
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EvChargingState> GetEvChargingStateArray(this JsonElement element, string propertyName)
         => element.GetStringEnumArray<EvChargingState>( propertyName);
    /// <summary>
    /// The try-array form returns a nullable list, so null must be checked before iterating.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EvChargingState>? TryGetEvChargingStateArray(this JsonElement element, string propertyName)
         => element.TryGetStringEnumArray< EvChargingState>( propertyName);
}

/// <summary>
/// XML readers for the state; unlike the AdditionalInfo readers, these require the caller to supply
/// the namespace manager, and only the prefix defaults to "ns".
/// </summary>
public static class EvChargingStateXmlSerializer{
    /// <summary>
    /// This is the only XML reader without a prefix or namespace manager; it passes the element
    /// alone to the helper.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EvChargingState GetEvChargingStateFromElement(this XmlElement element)
        => element.GetStringEnumFromElement<EvChargingState>();
    /// <summary>
    /// A null prefix is replaced by "ns" before the call, while nsmgr goes through unchanged and is
    /// never defaulted. For example, a null prefix sends "ns" and the prefix "ocpp" sends "ocpp".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EvChargingState GetEvChargingStateFromElement(this XmlElement element, string propertyName,string? defaultPrefix,XmlNamespaceManager nsmgr)
         => element.GetStringEnumFromElement< EvChargingState>( propertyName, defaultPrefix ?? "ns",nsmgr);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EvChargingState? TryGetEvChargingStateFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
         => element.TryGetStringEnumFromElement<EvChargingState>( propertyName, defaultPrefix ?? "ns",nsmgr);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EvChargingState> GetEvChargingStateArrayFromElement(this XmlElement element, string propertyName,string? defaultPrefix,XmlNamespaceManager nsmgr)
        => element.GetStringEnumArrayFromElement<EvChargingState>( propertyName, defaultPrefix ?? "ns",nsmgr);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EvChargingState>? TryGetEvChargingStateArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
         => element.TryGetStringEnumArrayFromElement< EvChargingState>( propertyName, defaultPrefix ?? "ns",nsmgr);
    /// <summary>
    /// Attribute forms call the FromAttribute helpers with the same three arguments; only the
    /// helper differs from the element forms above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EvChargingState GetEvChargingStateFromAttribute(this XmlElement element, string propertyName,string? defaultPrefix,XmlNamespaceManager nsmgr)
         => element.GetStringEnumFromAttribute<EvChargingState>( propertyName, defaultPrefix ?? "ns",nsmgr);
    /// <summary>
    /// Same defaulting as the element form: a null prefix becomes "ns", and the caller's nsmgr is
    /// used as given.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EvChargingState? TryGetEvChargingStateFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
         => element.TryGetStringEnumFromAttribute<EvChargingState>( propertyName, defaultPrefix ?? "ns",nsmgr);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EvChargingState> GetEvChargingStateArrayFromAttribute(this XmlElement element, string propertyName,string? defaultPrefix,XmlNamespaceManager nsmgr)
        => element.GetStringEnumArrayFromAttribute< EvChargingState>( propertyName, defaultPrefix ?? "ns",nsmgr);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EvChargingState> TryGetEvChargingStateArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
         => element.TryGetStringEnumArrayFromAttribute<EvChargingState>( propertyName, defaultPrefix ?? "ns",nsmgr);
}
