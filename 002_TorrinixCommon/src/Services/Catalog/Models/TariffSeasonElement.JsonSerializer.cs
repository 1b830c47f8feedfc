/*
 * Extension methods on JsonElement that build TariffSeasonElement records, singly or as lists,
 * from the element itself or from a named property. The single form calls the internal
 * TariffSeasonElement(JsonElement) constructor. Every other form passes that conversion as a
 * static lambda to the generic object and array helpers from Torrinix.Text.Json. The forms differ
 * only in lookup by name and in whether the result type is nullable.
 */
using Torrinix.Text.Json;

using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Common.Services.Catalog.Models;

public static class TariffSeasonElementJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffSeasonElement GetTariffSeasonElement(this JsonElement element)
    {
        return new TariffSeasonElement(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffSeasonElement GetTariffSeasonElement(this JsonElement element, string propertyName)
    {
        // The lambda is static, so it captures nothing and no closure object is created per call.
        return element.GetObject(propertyName, static element => element.GetTariffSeasonElement());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffSeasonElement? TryGetTariffSeasonElement(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, static element => element.GetTariffSeasonElement());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffSeasonElement> GetTariffSeasonElementArray(this JsonElement element)
    {
        return element.GetObjectArray(static element => element.GetTariffSeasonElement());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffSeasonElement> GetTariffSeasonElementArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, static element => element.GetTariffSeasonElement());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffSeasonElement>? TryGetTariffSeasonElementArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, static element => element.GetTariffSeasonElement());
    }
}
