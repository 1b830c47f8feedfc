using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;
// ReSharper disable UnusedType.Global
// ReSharper disable UnusedMember.Global
// ReSharper disable MemberCanBePrivate.Global

namespace Torrinix.GeoEncoding;

/// <summary>
/// Access to serializers for <see cref="Geometry"/>.
/// </summary>
public static class GeometryJsonSerializer
{
    /// <summary>
    /// Constructs a <see cref="Geometry"/> from the specified JSON.
    /// </summary>
    public static Geometry GetGeometry(this JsonElement element)
        => GeometryTypeJsonSerializer.GetGeometryType(element, "type") switch
        {
            GeometryType.Point => element.GetPoint(),
            GeometryType.GeometryCollection => element.GetGeometryCollections(),
            _ => throw new JsonException($"Invalid virtual discriminator: '{GeometryTypeJsonSerializer.GetGeometryType(element, "type")}'.")
        };

    /// <summary>
    /// Gets the <see cref="Geometry"/> property, or throws if the element is not found.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Geometry GetGeometry(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetGeometry);

    /// <summary>
    /// Gets the <see cref="Geometry"/> property or returns null if the element is not found.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Geometry? TryGetGeometry(this JsonElement element, string propertyName)
         => element.TryGetObject(propertyName, GetGeometry);
    /// <summary>
    /// Constructs a list of <see cref="Geometry"/> from the specified JSON array.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Geometry> GetGeometryArray(this JsonElement element)
        => element.GetObjectArray(GetGeometry);

    /// <summary>
    /// Gets the <see cref="Geometry"/> property array, or throws if the element is not found.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Geometry> GetGeometryArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetGeometry);

    /// <summary>
    /// Gets the <see cref="Geometry"/> property array or returns null if the element is not found.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Geometry>? TryGetGeometryArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetGeometry);
}
