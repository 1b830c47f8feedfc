/*
 * Geometry model whose type names follow the GeoJSON geometry types, serialized as strings. The
 * generated IGeometry base is abstract and discriminates on Type through GeometryTypeAttribute. A
 * point carries its coordinates, and a collection nests further geometries.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph;
using System.Text.Json.Serialization;

namespace Torrinix.GeoEncoding;

[JsonStringEnum]
public enum GeometryType
{
    Point,
    LineString,
    Polygon,
    MultiPoint,
    MultiLineString,
    MultiPolygon,
    GeometryCollection
}

[GenerateClass( 
    IsAbstract = true,
    DiscriminatorAttribute = typeof(GeometryTypeAttribute),
    DiscriminatorField = "Type"
)]
public interface IGeometry : IGraphSerializable
{
    String CalculationMethod { get; }

    [JsonPropertyName("type")]
    GeometryType Type { get; }

    IReadOnlyList<String> UsageTypes { get; }
}

[GeometryType(GeometryType.GeometryCollection)]
public interface IGeometryCollections : IGeometry
{
    IReadOnlyList<IGeometry> Geometries { get; }
}

[GeometryType(GeometryType.Point)]
public interface IPoint : IGeometry
{
    [JsonPropertyName("coordinates")]
    IReadOnlyList<Double> Coordinates { get; }
}
