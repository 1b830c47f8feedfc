/*
 * Exposes reading of Puc5Direction values from System.Text.Json elements as extension methods on
 * JsonElement. Each method is a one-line forward to a generic string-enum helper from
 * Torrinix.Text.Json, with Puc5Direction as the type argument. The parsing rules therefore live in
 * those helpers, and these methods only fix the enum type. Overloads without a property name work
 * on the element they are called on, and the others name a property.
 */
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Collections.Generic;

namespace Torrinix.Actors.Devices.Selmelix.Components;

public static class Puc5DirectionJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Puc5Direction GetPuc5Direction(this JsonElement element)
    => element.GetStringEnum<Puc5Direction>();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Puc5Direction GetPuc5Direction(this JsonElement element, string propertyName)
    => element.GetStringEnum<Puc5Direction>(propertyName);

    /// <summary>
    /// The result is nullable, so it can be null where GetPuc5Direction must return a plain value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Puc5Direction? TryGetPuc5Direction(this JsonElement element, string propertyName)
    => element.TryGetStringEnum<Puc5Direction>(propertyName);

    /// <summary>
    /// Array variants return IReadOnlyList&lt;Puc5Direction&gt; and leave element-by-element
    /// parsing to the helper.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Puc5Direction> GetPuc5DirectionArray(this JsonElement element)
    => element.GetStringEnumArray<Puc5Direction>();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Puc5Direction> GetPuc5DirectionArray(this JsonElement element, string propertyName)
    => element.GetStringEnumArray<Puc5Direction>(propertyName);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Puc5Direction> TryGetPuc5DirectionArray(this JsonElement element, string propertyName)
    => element.TryGetStringEnumArray<Puc5Direction>(propertyName);
}
