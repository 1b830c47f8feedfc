/*
 * Tariff rate amounts as nullable decimals plus a unit string; Adjustment carries the JSON name
 * adj.
 */
using System.Text.Json.Serialization;
using Torrinix.Graph;

namespace Torrinix.Common.Services.Catalog.Models;

public interface ITariffRate : IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    [JsonPropertyName("adj")]
    decimal? Adjustment { get; }

    decimal? Max { get; }

    decimal? Sell { get; }

    string Unit { get; }

    decimal? Value { get; }
}
