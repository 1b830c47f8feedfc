using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.GeoEncoding;

/// <summary>
/// Provides methods for deserializing JSON data into instances of GeoSpatialData or its related types.
/// </summary>
public static class GeoSpatialDataJsonSerializer
{
    /// <summary>
    /// Deserializes a JSON element into a GeoSpatialData instance using the default serialization options.
    /// </summary>
    /// <param name="element">The JSON element that represents the geospatial data to deserialize.</param>
    /// <returns>A GeoSpatialData instance populated from the provided JSON element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GeoSpatialData GetGeoSpatialData(this JsonElement element) => new GeoSpatialData(element);

    /// <summary>
    /// Deserializes a JSON object property into a GeoSpatialData instance. If the specified property is not present in
    /// the JSON element, returns <see langword="null"/>.
    /// </summary>
    /// <param name="element">The JSON element that contains the property to deserialize.</param>
    /// <param name="propertyName">The name of the property to retrieve and deserialize from the JSON element.</param>
    /// <returns>A GeoSpatialData instance constructed from the specified JSON property, or <see langword="null"/> if the
    /// property does not exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GeoSpatialData GetGeoSpatialData(this JsonElement element, string propertyName) => JsonElementExtensions.GetObject<GeoSpatialData>(element, propertyName, GetGeoSpatialData);

    /// <summary>
    /// Attempts to retrieve a GeoSpatialData instance from a specified property of a JSON element.
    /// </summary>
    /// <param name="element">The JSON element that contains the property to retrieve.</param>
    /// <param name="propertyName">The name of the property within the JSON element whose value should be converted to GeoSpatialData.</param>
    /// <returns>A GeoSpatialData instance if the specified property exists and can be converted; otherwise, <see
    /// langword="null"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GeoSpatialData TryGetGeoSpatialData(this JsonElement element, string propertyName) => JsonElementExtensions.TryGetObject<GeoSpatialData>(element, propertyName, GetGeoSpatialData);

    /// <summary>
    /// Extracts an array of GeoSpatialData objects from the specified JSON element.
    /// </summary>
    /// <param name="element">The JSON element containing the geospatial data array to extract.</param>
    /// <returns>An array of GeoSpatialData objects parsed from the JSON element. The array is null if the JSON element does
    /// not represent an array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GeoSpatialData> GetGeoSpatialDataArray(this JsonElement element) => element.GetObjectArray<GeoSpatialData>(GetGeoSpatialData);

    /// <summary>
    /// Retrieves an array of GeoSpatialData objects from the specified property of the provided JSON element.
    /// </summary>
    /// <param name="element">The JSON element containing the property from which to retrieve the geospatial data array.</param>
    /// <param name="propertyName">The name of the property in the JSON element that holds the geospatial data array.</param>
    /// <returns>An array of GeoSpatialData objects parsed from the specified JSON property. Returns <see langword="null"/> if
    /// the property is not present or cannot be converted to an array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GeoSpatialData> GetGeoSpatialDataArray(this JsonElement element, string propertyName) => element.GetObjectArray<GeoSpatialData>(propertyName, GetGeoSpatialData);

    /// <summary>
    /// Retrieves an array of GeoSpatialData objects from the specified property of the provided JSON element, if
    /// present.
    /// </summary>
    /// <param name="element">The JSON element containing the property to extract geospatial data from.</param>
    /// <param name="propertyName">The name of the property within the JSON element that holds the geospatial data array.</param>
    /// <returns>An array of GeoSpatialData objects if the specified property exists and contains valid geospatial data;
    /// otherwise, null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GeoSpatialData> TryGetGeoSpatialDataArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetGeoSpatialData);
}
