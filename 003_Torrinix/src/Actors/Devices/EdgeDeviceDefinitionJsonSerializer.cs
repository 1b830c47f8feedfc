using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices;

/// <summary>Provides JSON serialization methods for EdgeDeviceDefinition objects.</summary>
public static class EdgeDeviceDefinitionJsonSerializer
{
    /// <summary>Converts a JSON element to its EdgeDeviceDefinition representation.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EdgeDeviceDefinition GetEdgeDeviceDefinition(this JsonElement element) => new(element);

    /// <summary>Converts a JSON element to its EdgeDeviceDefinition representation from the named JSON property of the JSON object</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EdgeDeviceDefinition GetEdgeDeviceDefinition(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, static element => element.GetEdgeDeviceDefinition());

    /// <summary>
    /// Tries to convert a JSON element to its EdgeDeviceDefinition representation from the JSON property of the named JSON object
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EdgeDeviceDefinition? TryGetEdgeDeviceDefinition(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, static element => element.GetEdgeDeviceDefinition());

    /// <summary>
    /// Converts a JSON array to an array of EdgeDeviceDefinition representations from the JSON property of the named JSON object
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EdgeDeviceDefinition> GetEdgeDeviceDefinitionArray(this JsonElement element)
        => element.GetObjectArray(static element => element.GetEdgeDeviceDefinition());

    /// <summary>
    /// Converts a JSON array to an array of EdgeDeviceDefinition representations from the JSON property of the named JSON object
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EdgeDeviceDefinition> GetEdgeDeviceDefinitionArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, static element => element.GetEdgeDeviceDefinition());

    /// <summary>
    /// Converts a JSON array to an array of EdgeDeviceDefinition representations from the JSON property of the named JSON object
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EdgeDeviceDefinition>? TryGetEdgeDeviceDefinitionArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, static element => element.GetEdgeDeviceDefinition());
}
