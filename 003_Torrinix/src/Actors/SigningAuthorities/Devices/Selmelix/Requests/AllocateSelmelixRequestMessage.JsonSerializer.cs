/*
 * JSON extension readers for AllocateSelmelixRequestMessage. Every overload reaches the internal
 * JsonElement constructor, either directly or as the factory given to a property or array helper.
 * That constructor reads the wrapped request from the "request" property before the base reads the
 * remaining envelope fields.
 */
namespace Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix;
using Torrinix.Messaging;
using Torrinix.Text.Json;



/// <summary>
/// JSON readers for AllocateSelmelixRequestMessage. The request payload itself is read from the
/// "request" property by the constructor.
/// </summary>
public static class AllocateSelmelixRequestMessageJsonSerializer
{
    /// <summary>
    /// Builds the message from the element itself, and is the factory reused by every overload
    /// below.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateSelmelixRequestMessage GetAllocateSelmelixRequestMessage(this JsonElement element) =>
        new AllocateSelmelixRequestMessage(element);

    /// <summary>
    /// Reads the object stored under propertyName through the reader above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateSelmelixRequestMessage GetAllocateSelmelixRequestMessage(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetAllocateSelmelixRequestMessage);

    /// <summary>
    /// Nullable counterpart of the property reader, so callers must handle null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateSelmelixRequestMessage? TryGetAllocateSelmelixRequestMessage(
        this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetAllocateSelmelixRequestMessage);

    /// <summary>
    /// Treats the element itself as an array and builds one message per item.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateSelmelixRequestMessage> GetAllocateSelmelixRequestMessageArray(this JsonElement element) =>
        element.GetObjectArray(GetAllocateSelmelixRequestMessage);

    /// <summary>
    /// Reads the array stored under propertyName, one message per item.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateSelmelixRequestMessage> GetAllocateSelmelixRequestMessageArray(this JsonElement element,
        string propertyName) =>
        element.GetObjectArray(propertyName, GetAllocateSelmelixRequestMessage);

    /// <summary>
    /// Nullable variant of the named array reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateSelmelixRequestMessage>? TryGetAllocateSelmelixRequestMessageArray(
        this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetAllocateSelmelixRequestMessage);
}
