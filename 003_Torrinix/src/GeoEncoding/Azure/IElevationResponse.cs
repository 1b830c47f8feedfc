/*
 * Elevation response with one string value, plus a position whose nullable latitude and longitude
 * serialize as lat and lon.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph;
using System.Text.Json.Serialization;

namespace Torrinix.GeoEncoding.Azure;

public interface IElevationResponse : IGraphSerializable
{
    String SomeValue { get; }
}


public interface IPosition : IGraphSerializable
{
    [JsonPropertyName("lat")]
    Double? Latitude { get; }

    [JsonPropertyName("lon")]
    Double? Longitude { get; }
}
