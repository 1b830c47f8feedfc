/*
 * Reads TorrinixApplication values from JSON by the same scheme as the Certificate and
 * SigningAuthority readers. One method constructs from the element, and the rest wrap that method
 * in a static lambda for the shared single, optional and array helpers of Torrinix.Text.Json.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Edges;

/// <summary>
/// Extension readers that turn JSON elements into TorrinixApplication edges, each delegating to the
/// record's own JSON constructor.
/// </summary>
public static class TorrinixApplicationJsonSerializer
{
    /// <summary>
    /// Relies on TorrinixApplication having a constructor that takes a JsonElement; every other
    /// method here reaches it only through this call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixApplication GetTorrinixApplication(this JsonElement element) => new(element);

    /// <summary>
    /// The lambda is static, so no closure is allocated; its parameter shadows the outer element
    /// and receives whatever element the helper passes.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixApplication GetTorrinixApplication(this JsonElement element, string propertyName) => element.GetObject(propertyName, static element => element.GetTorrinixApplication());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixApplication? TryGetTorrinixApplication(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, static element => element.GetTorrinixApplication());

    /// <summary>
    /// Takes no property name, so the helper works on the element given, converting each item with
    /// GetTorrinixApplication.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixApplication> GetTorrinixApplicationArray(this JsonElement element) => element.GetObjectArray(static element => element.GetTorrinixApplication());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixApplication> GetTorrinixApplicationArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, static element => element.GetTorrinixApplication());

    /// <summary>
    /// Nullable result mirrors TryGetTorrinixApplication: null for an unreadable property, a list
    /// otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixApplication>? TryGetTorrinixApplicationArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, static element => element.GetTorrinixApplication());
}
