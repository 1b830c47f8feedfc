/*
 * Reads RemoveSelmelixDeviceRequestMessage values out of JsonElement data: from the element
 * itself, from a named property, or from arrays. The first overload calls the internal JSON
 * constructor, which parses the nested request payload, and the others pass it to generic helpers
 * as the per-item reader.
 */
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.CSIP.Requests;

/// <summary>
/// Provides methods to serialize and deserialize <see cref="RemoveSelmelixDeviceRequestMessage"/> objects.
/// </summary>
public static class RemoveSelmelixDeviceRequestMessageJsonSerializer
{
    /// <summary>
    /// The only method here that builds the message, and the public route to the internal JSON
    /// constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSelmelixDeviceRequestMessage GetRemoveSelmelixDeviceRequestMessage(this JsonElement element) => new(element);

    /// <summary>
    /// Looks up propertyName and parses its value with the overload above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSelmelixDeviceRequestMessage GetRemoveSelmelixDeviceRequestMessage(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetRemoveSelmelixDeviceRequestMessage);

    /// <summary>
    /// The nullable result lets a caller treat an absent property as null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSelmelixDeviceRequestMessage? TryGetRemoveSelmelixDeviceRequestMessage(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetRemoveSelmelixDeviceRequestMessage);

    /// <summary>
    /// Used when the element is itself an array; each item is parsed with the single-element
    /// overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveSelmelixDeviceRequestMessage> GetRemoveSelmelixDeviceRequestMessageArray(this JsonElement element) =>
        element.GetObjectArray(GetRemoveSelmelixDeviceRequestMessage);

    /// <summary>
    /// Same as above, for an array held under propertyName.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveSelmelixDeviceRequestMessage> GetRemoveSelmelixDeviceRequestMessageArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetRemoveSelmelixDeviceRequestMessage);

    /// <summary>
    /// Nullable list form; null and an empty list are different results.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveSelmelixDeviceRequestMessage>? TryGetRemoveSelmelixDeviceRequestMessageArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetRemoveSelmelixDeviceRequestMessage);

}
