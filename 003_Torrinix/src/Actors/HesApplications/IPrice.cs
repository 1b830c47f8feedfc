using System.Text.Json.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Represents pricing information for a consumable application or service, including amount, currency, and payment
/// mode.
/// </summary>
/// <remarks>This interface is typically used to model the cost of using an application or service, supporting
/// scenarios such as subscriptions, one-time purchases, or usage-based billing. Implementations should ensure that all
/// monetary values and currency codes are valid and consistent with the payment mode described.</remarks>
public interface IPrice : IGraphSerializable
{
    /// <summary>
    /// Gets the monetary amount associated with this instance.
    /// </summary>
    /// <remarks>The amount is returned as a decimal value representing the total cost, including any taxes or
    /// fees. The value may be null if the amount is not available or applicable.</remarks>
    decimal? Amount { get; }

    /// <summary>
    /// Gets the currency in which the current instance is denominated.
    /// </summary>
    CurrencyCodes? Currency { get; }

    /// <summary>
    /// Gets a human-readable description of the price, formatted for display.
    /// </summary>
    [JsonPropertyName("desc")]
    string? Description { get; }

    /// <summary>
    /// Gets the payment mode associated with the current instance.
    /// </summary>
    PaymentModes? Payment { get; }
}
