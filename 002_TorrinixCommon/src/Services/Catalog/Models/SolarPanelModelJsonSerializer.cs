/*
 * Exposes extension methods on JsonElement that turn JSON into SolarPanelModel values. The
 * single-element GetSolarPanelModel calls the model's JSON constructor. Every other overload hands
 * that method to a generic helper from Torrinix.Text.Json as the per-object factory, so the
 * parsing rules stay in one place.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Common.Services.Catalog.Models;

public static class SolarPanelModelJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelModel GetSolarPanelModel(this JsonElement element)
        => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelModel GetSolarPanelModel(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetSolarPanelModel);

    /// <summary>
    /// Declared with a nullable result, unlike the GetSolarPanelModel overload above it, so callers
    /// must check for null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelModel? TryGetSolarPanelModel(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetSolarPanelModel);

    /// <summary>
    /// Reads the element itself as an array, passing GetSolarPanelModel as the factory for its
    /// items.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelModel> GetSolarPanelModelArray(this JsonElement element)
        => element.GetObjectArray(GetSolarPanelModel);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelModel> GetSolarPanelModelArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetSolarPanelModel);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelModel>? TryGetSolarPanelModelArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetSolarPanelModel);
}
