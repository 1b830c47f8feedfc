/*
 * Builds SolarPanelMetadata records from System.Text.Json elements. The one-argument
 * GetSolarPanelMetadata calls the record's JSON constructor and also serves as the per-item
 * factory handed to the generic object helpers for named, optional and list reads. A separate
 * internal method constructs a SolarPanelMetadataController directly from an element, outside the
 * factory chain that the public readers use.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Actors.Devices.SolarPanels;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.SolarPanels;
public static class SolarPanelMetadataJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelMetadata GetSolarPanelMetadata(this JsonElement element)
    {
        return new SolarPanelMetadata(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelMetadata GetSolarPanelMetadata(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetSolarPanelMetadata);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelMetadata? TryGetSolarPanelMetadata(this JsonElement element, string propertyName)
    {
        return element.TryGetObject<SolarPanelMetadata>(propertyName, GetSolarPanelMetadata);
    }

    /// <summary>
    /// With no property name, the element itself is handed to the array helper, and the factory is
    /// applied to each item it yields.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelMetadata> GetSolarPanelMetadataArray(this JsonElement element)
    {
        return (IReadOnlyList<SolarPanelMetadata>)element.GetObjectArray(GetSolarPanelMetadata);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelMetadata> GetSolarPanelMetadataArray(this JsonElement element, string propertyName)
    {
        return (IReadOnlyList<SolarPanelMetadata>)element.GetObjectArray(propertyName, GetSolarPanelMetadata);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelMetadata>? TryGetSolarPanelMetadataArray(this JsonElement element, string propertyName)
    {
        return (IReadOnlyList<SolarPanelMetadata>?)element.TryGetObjectArray<SolarPanelMetadata>(propertyName, GetSolarPanelMetadata);
    }

    /// <summary>
    /// This method is internal, so only code in the same assembly can obtain the controller. None
    /// of the list or Try readers above call it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal static SolarPanelMetadataController GetSolarPanelMetadataController(this JsonElement element)
    {
        return new SolarPanelMetadataController(element);
    }
}
