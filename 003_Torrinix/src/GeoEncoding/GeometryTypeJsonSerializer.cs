using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.GeoEncoding;

/// <summary>
/// Provides methods for deserializing JSON data into instances of GeometryType or its related types.
/// </summary>
public static class GeometryTypeJsonSerializer
{
    /// <summary>
    /// Deserializes a JSON element into a GeometryType value.
    /// </summary>
    /// <param name="element">The JSON element that represents the geometry type to deserialize.</param>
    /// <returns>A GeometryType value read from the provided JSON element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GeometryType GetGeometryType(this JsonElement element) => element.GetStringEnum<GeometryType>();

    /// <summary>
    /// Deserializes a JSON object property into a GeometryType value.
    /// </summary>
    /// <param name="element">The JSON element that contains the property to deserialize.</param>
    /// <param name="propertyName">The name of the property to retrieve and deserialize from the JSON element.</param>
    /// <returns>A GeometryType value read from the specified JSON property.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GeometryType GetGeometryType(this JsonElement element, string propertyName) => element.GetStringEnum<GeometryType>(propertyName);

    /// <summary>
    /// Attempts to retrieve a GeometryType instance from a specified property of a JSON element.
    /// </summary>
    /// <param name="element">The JSON element that contains the property to retrieve.</param>
    /// <param name="propertyName">The name of the property within the JSON element whose value should be converted to GeometryType.</param>
    /// <returns>A GeometryType instance if the specified property exists and can be converted; otherwise, <see
    /// langword="null"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GeometryType? TryGetGeometryType(this JsonElement element, string propertyName) => element.TryGetStringEnum<GeometryType>(propertyName);

    /// <summary>
    /// Extracts an array of GeometryType objects from the specified JSON element.
    /// </summary>
    /// <param name="element">The JSON element containing the geometry type array to extract.</param>
    /// <returns>An array of GeometryType objects parsed from the JSON element. The array is null if the JSON element does
    /// not represent an array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GeometryType> GetGeometryTypeArray(this JsonElement element) => element.GetStringEnumArray<GeometryType>();

    /// <summary>
    /// Retrieves an array of GeometryType objects from the specified property of the provided JSON element.
    /// </summary>
    /// <param name="element">The JSON element containing the property from which to retrieve the geometry type array.</param>
    /// <param name="propertyName">The name of the property in the JSON element that holds the geometry type array.</param>
    /// <returns>An array of GeometryType objects parsed from the specified JSON property. Returns <see langword="null"/> if
    /// the property is not present or cannot be converted to an array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GeometryType> GetGeometryTypeArray(this JsonElement element, string propertyName) => element.GetStringEnumArray<GeometryType>(propertyName);

    /// <summary>
    /// Retrieves an array of GeometryType objects from the specified property of the provided JSON element, if
    /// present.
    /// </summary>
    /// <param name="element">The JSON element containing the property to extract geometry types from.</param>
    /// <param name="propertyName">The name of the property within the JSON element that holds the geometry type array.</param>
    /// <returns>An array of GeometryType objects if the specified property exists and contains valid geometry types;
    /// otherwise, null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GeometryType> TryGetGeometryTypeArray(this JsonElement element, string propertyName) => element.TryGetStringEnumArray<GeometryType>(propertyName);
}
