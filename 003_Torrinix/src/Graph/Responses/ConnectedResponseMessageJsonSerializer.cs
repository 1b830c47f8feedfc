/*
 * Builds ConnectedResponseMessage values from a JsonElement or from one named property of it,
 * singly or as a read-only list. Each method passes a static lambda around the
 * ConnectedResponseMessage(JsonElement) constructor to a shared object or array helper. All
 * knowledge of the message's JSON layout therefore stays in that constructor.
 */
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;

namespace Torrinix.Graph.Responses;

public static class ConnectedResponseMessageJsonSerializer
{
    /// <summary>
    /// Reads the element itself without looking up any property.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConnectedResponseMessage GetConnectedResponseMessage(this JsonElement element)
    {
        return new ConnectedResponseMessage(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConnectedResponseMessage GetConnectedResponseMessage(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, static (element) => new ConnectedResponseMessage(element));
    }

    /// <summary>
    /// Returns a nullable message instead of the non-nullable one above. Which inputs count as
    /// absent is decided by TryGetObject.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConnectedResponseMessage? TryGetConnectedResponseMessage(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, static (element) => new ConnectedResponseMessage(element));
    }

    /// <summary>
    /// The element itself is taken as the array, and each item becomes one message.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConnectedResponseMessage> GetConnectedResponseMessageArray(this JsonElement element)
    {
        return element.GetObjectArray(static (element) => new ConnectedResponseMessage(element));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConnectedResponseMessage> GetConnectedResponseMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, static (element) => new ConnectedResponseMessage(element));
    }

    /// <summary>
    /// Nullable list form of the property-based overload above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConnectedResponseMessage>? TryGetConnectedResponseMessageArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, static (element) => new ConnectedResponseMessage(element));
    }
}
