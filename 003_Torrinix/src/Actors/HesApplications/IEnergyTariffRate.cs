using System.Text.Json.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Represents a tariff rate with a starting value and corresponding price, typically used for energy billing or cost
/// calculation.
/// </summary>
/// <remarks>An energy tariff rate defines the cost associated with a specific starting value, such as consumption
/// or usage. Implementations of this interface can be used to query, display, or calculate billing information based on
/// the defined tariff. All properties are read-only and intended for retrieving rate details.</remarks>
public interface IEnergyTariffRate : IGraphSerializable
{
    /// <summary>
    /// Gets the starting value associated with this instance.
    /// </summary>
    int StartValue { get; }

    /// <summary>
    /// Gets the price of the item, expressed as a decimal value in the smallest currency unit (such as cents for US
    /// dollar or euro).
    /// </summary>
    decimal Price { get; }
}
