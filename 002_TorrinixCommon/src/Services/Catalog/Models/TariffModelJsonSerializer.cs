/*
 * Extension methods that read TariffModel values from a JsonElement: the element itself, a named
 * property, or an array. Every variant except the single-element one passes the GetTariffModel
 * method group to a generic helper as the per-item factory, so all of them build models through
 * the internal JSON constructor.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Common.Services.Catalog.Models;

public static class TariffModelJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffModel GetTariffModel(this JsonElement element)
    {
        // Reads the five string properties from this element, which must be the tariff object
        // itself rather than its parent.
        return new TariffModel(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffModel GetTariffModel(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetTariffModel);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffModel TryGetTariffModel(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetTariffModel);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffModel> GetTariffModelArray(this JsonElement element)
    {
        return element.GetObjectArray(GetTariffModel);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffModel> GetTariffModelArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetTariffModel);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffModel> TryGetTariffModelArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetTariffModel);
    }
}
