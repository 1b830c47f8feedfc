/*
 * Extension methods that turn a JsonElement into MessageInfo records, reading the element itself,
 * a named property, or an array of them.
 */
using Torrinix.Graph;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public static class MessageInfoJsonSerializer
{

    /// <summary>
    /// Base factory: the element goes straight to the internal JSON constructor, and every other
    /// overload here passes this method along as its per-item delegate.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MessageInfo GetMessageInfo(this JsonElement element) => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MessageInfo GetMessageInfo(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetMessageInfo);

    /// <summary>
    /// Nullable counterpart of the named-property lookup, handing the same factory to TryGetObject.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MessageInfo? TryGetMessageInfo(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetMessageInfo);

    /// <summary>
    /// Array forms map each item through GetMessageInfo and return a read-only list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MessageInfo> GetMessageInfoArray(this JsonElement element)
        => element.GetObjectArray(GetMessageInfo);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MessageInfo> GetMessageInfoArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetMessageInfo);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MessageInfo>? TryGetMessageInfoArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetMessageInfo);
}
