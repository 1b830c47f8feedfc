/*
 * Typed wrappers over the generic string-enum helpers, fixing the type argument to
 * UpdateFirmwareStatus for JSON and XML reads. Each method forwards its arguments in one inlined
 * expression, and the helper decides how the text is read and matched. JSON forms take an element
 * and, optionally, a property name. XML forms take an element plus a prefix and a namespace
 * manager, except for the parameterless element reader. Neither class keeps state, and the method
 * shapes match the EvChargingState readers, so only the enum type differs.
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
/// JSON readers that take the firmware update status from a string value rather than from a number.
/// </summary>
public static class UpdateFirmwareStatusJsonSerializer{
    /// <summary>
    /// Reads the element itself, passing no property name to the helper.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateFirmwareStatus GetUpdateFirmwareStatus(this JsonElement element)
        => element.GetStringEnum<UpdateFirmwareStatus>();
    /// <summary>
    /// Forwards propertyName unchanged; no null or empty check happens here, so such input reaches
    /// the helper as it is.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateFirmwareStatus GetUpdateFirmwareStatus(this JsonElement element, string propertyName)
         => element.GetStringEnum<UpdateFirmwareStatus>(propertyName);
    /// <summary>
    /// Nullable result: callers must test for null before using the status.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateFirmwareStatus? TryGetUpdateFirmwareStatus(this JsonElement element, string propertyName)
         => element .TryGetStringEnum<UpdateFirmwareStatus>( propertyName);
    /// <summary>
    /// Array forms return an IReadOnlyList built by the helper; this overload hands over only the
    /// element, with no property name.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateFirmwareStatus> GetUpdateFirmwareStatusArray(this JsonElement element)
        => element.GetStringEnumArray<UpdateFirmwareStatus>();
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateFirmwareStatus> GetUpdateFirmwareStatusArray(this JsonElement element, string propertyName)
         => element.GetStringEnumArray<UpdateFirmwareStatus>( propertyName);
    /// <summary>
    /// Declared to return a nullable list, so null must be handled before iterating.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateFirmwareStatus>? TryGetUpdateFirmwareStatusArray(this JsonElement element, string propertyName)
         => element.TryGetStringEnumArray< UpdateFirmwareStatus>( propertyName);
}

/// <summary>
/// XML readers for the status; the namespace manager must come from the caller, and a null prefix
/// becomes "ns", so the manager should bind that prefix.
/// </summary>
public static class UpdateFirmwareStatusXmlSerializer{
    /// <summary>
    /// Takes no prefix or manager, so no namespace lookup arguments reach the helper.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateFirmwareStatus GetUpdateFirmwareStatusFromElement(this XmlElement element)
        => element.GetStringEnumFromElement<UpdateFirmwareStatus>();
    /// <summary>
    /// The ?? applies to defaultPrefix only. A null nsmgr passes through as null, unlike the
    /// request-message readers, which build a default manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateFirmwareStatus GetUpdateFirmwareStatusFromElement(this XmlElement element, string propertyName,string? defaultPrefix,XmlNamespaceManager nsmgr)
         => element.GetStringEnumFromElement< UpdateFirmwareStatus>( propertyName, defaultPrefix ?? "ns",nsmgr);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateFirmwareStatus? TryGetUpdateFirmwareStatusFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
         => element.TryGetStringEnumFromElement<UpdateFirmwareStatus>( propertyName, defaultPrefix ?? "ns",nsmgr);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateFirmwareStatus> GetUpdateFirmwareStatusArrayFromElement(this XmlElement element, string propertyName,string? defaultPrefix,XmlNamespaceManager nsmgr)
        => element.GetStringEnumArrayFromElement<UpdateFirmwareStatus>( propertyName, defaultPrefix ?? "ns",nsmgr);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateFirmwareStatus>? TryGetUpdateFirmwareStatusArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
         => element.TryGetStringEnumArrayFromElement< UpdateFirmwareStatus>( propertyName, defaultPrefix ?? "ns",nsmgr);
    /// <summary>
    /// Attribute readers mirror the element readers argument for argument; only the called helper
    /// changes.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateFirmwareStatus GetUpdateFirmwareStatusFromAttribute(this XmlElement element, string propertyName,string? defaultPrefix,XmlNamespaceManager nsmgr)
         => element.GetStringEnumFromAttribute< UpdateFirmwareStatus>( propertyName, defaultPrefix ?? "ns",nsmgr);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateFirmwareStatus? TryGetUpdateFirmwareStatusFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
         => element.TryGetStringEnumFromAttribute<UpdateFirmwareStatus>( propertyName, defaultPrefix ?? "ns",nsmgr);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateFirmwareStatus> GetUpdateFirmwareStatusArrayFromAttribute(this XmlElement element, string propertyName,string? defaultPrefix,XmlNamespaceManager nsmgr)
        => element.GetStringEnumArrayFromAttribute< UpdateFirmwareStatus>( propertyName, defaultPrefix ?? "ns",nsmgr);
    /// <summary>
    /// Forwards the same three arguments as every other XML reader here, with the prefix defaulted
    /// to "ns".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateFirmwareStatus> TryGetUpdateFirmwareStatusArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
         => element.TryGetStringEnumArrayFromAttribute< UpdateFirmwareStatus>( propertyName, defaultPrefix ?? "ns",nsmgr);
}
