using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.GeoEncoding;

/// <summary>
/// Provides methods for deserializing JSON data into instances of GeometryCollections.
/// </summary>
public static class GeometryCollectionsJsonSerializer
{
    /// <summary>
    /// Deserializes a JSON element into a GeometryCollections instance.
    /// </summary>
    /// <param name="element">The JSON element to deserialize. Must represent a valid GeometryCollections object.</param>
    /// <returns>A GeometryCollections instance populated from the provided JSON element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GeometryCollections GetGeometryCollections(this JsonElement element) => new GeometryCollections(element);

    /// <summary>
    /// Deserializes a JSON object property into a GeometryCollections instance. If the specified property is not present in
    /// the JSON element, returns <see langword="null"/>.
    /// </summary>
    /// <param name="element">The JSON element that contains the property to deserialize.</param>
    /// <param name="propertyName">The name of the property to retrieve and deserialize from the JSON element.</param>
    /// <returns>A GeometryCollections instance constructed from the specified JSON property, or <see langword="null"/> if the
    /// property does not exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GeometryCollections GetGeometryCollections(this JsonElement element, string propertyName) => JsonElementExtensions.GetObject<GeometryCollections>(element, propertyName, GetGeometryCollections);

    /// <summary>
    /// Attempts to retrieve a GeometryCollections instance from a specified property of a JSON element.
    /// </summary>
    /// <param name="element">The JSON element that contains the property to retrieve.</param>
    /// <param name="propertyName">The name of the property within the JSON element whose value should be converted to GeometryCollections.</param>
    /// <returns>A GeometryCollections instance if the specified property exists and can be converted; otherwise, <see
    /// langword="null"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GeometryCollections TryGetGeometryCollections(this JsonElement element, string propertyName) => JsonElementExtensions.TryGetObject<GeometryCollections>(element, propertyName, GetGeometryCollections);

    /// <summary>
    /// Extracts an array of GeometryCollections objects from the specified JSON element.
    /// </summary>
    /// <param name="element">The JSON element containing the geometry collections array to extract.</param>
    /// <returns>An array of GeometryCollections objects parsed from the JSON element. The array is null if the JSON element does
    /// not represent an array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GeometryCollections> GetGeometryCollectionsArray(this JsonElement element) => element.GetObjectArray<GeometryCollections>(GetGeometryCollections);

    /// <summary>
    /// Retrieves an array of GeometryCollections objects from the specified property of the provided JSON element.
    /// </summary>
    /// <param name="element">The JSON element containing the property from which to retrieve the geometry collections array.</param>
    /// <param name="propertyName">The name of the property in the JSON element that holds the geometry collections array.</param>
    /// <returns>An array of GeometryCollections objects parsed from the specified JSON property. Returns <see langword="null"/> if
    /// the property is not present or cannot be converted to an array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GeometryCollections> GetGeometryCollectionsArray(this JsonElement element, string propertyName) => element.GetObjectArray<GeometryCollections>(propertyName, GetGeometryCollections);

    /// <summary>
    /// Retrieves an array of GeometryCollections objects from the specified property of the provided JSON element, if
    /// present.
    /// </summary>
    /// <param name="element">The JSON element containing the property to extract geometry collections from.</param>
    /// <param name="propertyName">The name of the property within the JSON element that holds the geometry collections array.</param>
    /// <returns>An array of GeometryCollections objects if the specified property exists and contains valid geometry
    /// collections; otherwise, null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GeometryCollections> TryGetGeometryCollectionsArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetGeometryCollections);
}
