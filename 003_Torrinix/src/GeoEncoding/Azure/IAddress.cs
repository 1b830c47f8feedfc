/*
 * Shapes of an Azure Maps search response. A response holds optional results and an optional
 * summary, and each result holds an optional address and position. Several address fields use JSON
 * names that differ from their property names: city for Municipality, zip for PostalCode and
 * freeformAddress for FullAddress.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph;
using System.Text.Json.Serialization;

namespace Torrinix.GeoEncoding.Azure;


public interface IAddress : IGraphSerializable
{
    String? StreetNumber { get; }
    
    String? StreetName {  get; }

    [JsonPropertyName("city")]
    String Municipality {  get; }

    String CountrySubdivision { get; }

    [JsonPropertyName("zip")]
    String PostalCode {  get; }

    String Country { get; }

    [JsonPropertyName("freeformAddress")]
    String FullAddress { get; }
}

public interface IAddressResponse : IGraphSerializable
{
    String Type { get; }

    IAddress? Address { get; }

    IPosition? Position { get; }
}

public interface IAzureMapResponse : IGraphSerializable
{
    IReadOnlyList<IAddressResponse>? Results { get; }

    IAzureMapSummary? Summary { get; }

}

public interface IAzureMapSummary : IGraphSerializable
{
    String Query { get; }

    String QueryType { get; }

    Int32 QueryTime { get; }

    Int32 NumResults { get; }

    Int32 TotalResults { get; }
}
