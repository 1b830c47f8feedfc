/*
 * Reads SelmelixGetRequestMessage values out of JSON through extension methods on JsonElement.
 * Only the single-element overload constructs a message, via the internal JSON constructor. The
 * property and array overloads pass it as a method group to Torrinix.Text.Json helpers, which
 * decide how a property or array is located.
 */
#nullable enable
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// Extension readers that build a SelmelixGetRequestMessage from a JSON element, one property of it,
/// or an array of such objects.
/// </summary>
public static class SelmelixGetRequestMessageJsonSerializer
{
    /// <summary>
    /// Every other reader in this class reaches the constructor through this method.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGetRequestMessage GetSelmelixGetRequestMessage(this JsonElement element) => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGetRequestMessage GetSelmelixGetRequestMessage(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetSelmelixGetRequestMessage);

    /// <summary>
    /// Returns a nullable message, unlike the Get overload with the same parameters.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGetRequestMessage? TryGetSelmelixGetRequestMessage(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetSelmelixGetRequestMessage);

    /// <summary>
    /// Takes no property name: the element passed in is read as the array.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGetRequestMessage> GetSelmelixGetRequestMessageArray(this JsonElement element) =>
        element.GetObjectArray(GetSelmelixGetRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGetRequestMessage> GetSelmelixGetRequestMessageArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetSelmelixGetRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGetRequestMessage>? TryGetSelmelixGetRequestMessageArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetSelmelixGetRequestMessage);
}
