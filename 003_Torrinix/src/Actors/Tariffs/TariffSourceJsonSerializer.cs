/*
 * Adds JsonElement extension methods that read TariffSource enum values stored as strings in JSON.
 * They read single values or arrays, either from the element itself or from a named property. Each
 * method forwards to the generic string-enum helpers, and the Try forms return nullable results.
 */
using System.Text.Json;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Tariffs;

public static class TariffSourceJsonSerializer
{
    /// <summary>
    /// Reads the element itself as enum text, with no property lookup.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffSource GetTariffSource(this JsonElement element)
        => element.GetStringEnum<TariffSource>();

    /// <summary>
    /// Reads the enum text stored under propertyName; the Try form below is typed nullable.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffSource GetTariffSource(this JsonElement element, string propertyName)
        => element.GetStringEnum<TariffSource>(propertyName);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffSource? TryGetTariffSource(this JsonElement element, string propertyName)
        => element.TryGetStringEnum<TariffSource>(propertyName);

    /// <summary>
    /// Reads the element itself as an array of enum strings.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffSource> GetTariffSourceArray(this JsonElement element)
        => element.GetStringEnumArray<TariffSource>();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffSource> GetTariffSourceArray(this JsonElement element, string propertyName)
        => element.GetStringEnumArray<TariffSource>(propertyName);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffSource>? TryGetTariffSourceArray(this JsonElement element, string propertyName)
        => element.TryGetStringEnumArray<TariffSource>(propertyName);
}
