/*
 * Geospatial record with an optional id, a location geometry and a partition key string.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph;
using System.Text.Json.Serialization;

namespace Torrinix.GeoEncoding;

public interface IGeoSpatialData : IGraphSerializable
{
    Guid? Id { get; }

    IGeometry Location { get; }

    String PartitionKey { get; }
}
