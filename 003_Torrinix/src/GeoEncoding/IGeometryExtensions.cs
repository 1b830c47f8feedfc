/*
 * Reads coordinates from a point geometry in longitude, latitude, altitude order, giving null for
 * other geometries or too-short arrays; for example [10, 50] yields longitude 10, latitude 50,
 * altitude null.
 */
namespace Torrinix.GeoEncoding;

public static class IGeometryExtensions
{
    public static double? Altitude(this IGeometry value) => value is IPoint point && point.Coordinates.Count() > 2 ? point.Coordinates[2] : null;

    public static double? Latitude(this IGeometry value) => value is IPoint point && point.Coordinates.Count() > 1 ? point.Coordinates[1] : null;

    public static double? Longitude(this IGeometry value) => value is IPoint point && point.Coordinates.Any() ? point.Coordinates[0] : null;
}
