/*
 * Gives JsonElement extension readers for the Error enum as thin forwards to the GetStringEnum
 * helpers of Torrinix.Text.Json. They come in the same six shapes as the other enum readers:
 * element, named, optional named and three array forms.
 */
#nullable enable

namespace Torrinix.Actors.Devices.Selmelix.Components;

using System.Text.Json;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

public static class ErrorJsonSerializer
{
    /// <summary>
    /// Reads the element itself, with no property lookup.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static Error GetError (this JsonElement element) => element.GetStringEnum<Error> ();

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static Error GetError (this JsonElement element, string propertyName) => element.GetStringEnum<Error> (propertyName);

    /// <summary>
    /// The nullable return leaves room for a property with no value; the array form below returns a
    /// non-nullable list instead.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static Error? TryGetError (this JsonElement element, string propertyName) => element.TryGetStringEnum<Error> (propertyName);

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Error> GetErrorArray (this JsonElement element) => element.GetStringEnumArray<Error> ();

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Error> GetErrorArray (this JsonElement element, string propertyName) => element.GetStringEnumArray<Error> (propertyName);

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Error> TryGetErrorArray (this JsonElement element, string propertyName) => element.TryGetStringEnumArray<Error> (propertyName);

}
