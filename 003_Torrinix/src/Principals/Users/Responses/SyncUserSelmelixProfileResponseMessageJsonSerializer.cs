/*
 * Turns JSON elements into SyncUserSelmelixProfileResponseMessage instances, either singly, under
 * a named property, or as lists. The direct reader is the converter that every other overload
 * passes to the shared GetObject and GetObjectArray helpers. The Try forms return nullable
 * results.
 */
using Torrinix.Messaging;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Principals.Users.Responses;

/// <summary>
/// Extension methods that read SyncUserSelmelixProfileResponseMessage values out of
/// System.Text.Json elements. Every overload ends up calling the message's JsonElement constructor,
/// so any change to the wire shape is made there.
/// </summary>
public static class SyncUserSelmelixProfileResponseMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SyncUserSelmelixProfileResponseMessage GetSyncUserSelmelixProfileResponseMessage(this JsonElement element)
    {
        // No validation happens here; whatever the constructor accepts or rejects decides the
        // outcome.
        return new SyncUserSelmelixProfileResponseMessage(element);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SyncUserSelmelixProfileResponseMessage GetSyncUserSelmelixProfileResponseMessage(this JsonElement element, string propertyName)
    {
        // The static lambda cannot capture, so each call passes a converter with no closure state.
        return element.GetObject(propertyName, static _e => _e.GetSyncUserSelmelixProfileResponseMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SyncUserSelmelixProfileResponseMessage? TryGetSyncUserSelmelixProfileResponseMessage(this JsonElement element, string propertyName)
    {
        // Declared nullable, so a caller must handle a null message.
        return element.TryGetObject(propertyName, static _e => _e.GetSyncUserSelmelixProfileResponseMessage());
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SyncUserSelmelixProfileResponseMessage> GetSyncUserSelmelixProfileResponseMessageArray(this JsonElement element)
    {
        // The element itself is treated as the array, and each item goes through the direct
        // reader.
        return element.GetObjectArray(static _e => _e.GetSyncUserSelmelixProfileResponseMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SyncUserSelmelixProfileResponseMessage> GetSyncUserSelmelixProfileResponseMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, static _e => _e.GetSyncUserSelmelixProfileResponseMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SyncUserSelmelixProfileResponseMessage>? TryGetSyncUserSelmelixProfileResponseMessageArray(this JsonElement element, string propertyName)
    {
        // Nullable list form of the property array reader.
        return element.TryGetObjectArray(propertyName, static _e => _e.GetSyncUserSelmelixProfileResponseMessage());
    }
}
