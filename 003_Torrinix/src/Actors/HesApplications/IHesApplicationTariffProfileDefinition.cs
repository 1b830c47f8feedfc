using System.Text.Json.Serialization;
using Torrinix.Actors.Configuration;
using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Represents a tariff profile for Home Energy System (HES) applications, defining pricing, currency, validity period,
/// and rate components.
/// </summary>
/// <remarks>A tariff profile encapsulates all relevant pricing information for energy consumption, including the
/// validity dates, currency, descriptive text, and a collection of rate components. Implementations of this interface
/// are typically used to configure or query tariff details within HES applications. All properties are read-only,
/// ensuring that tariff data remains consistent once created.</remarks>
public interface IHesApplicationTariffProfileDefinition : IVirtualActorDefinition
{
    /// <summary>
    /// Gets the localized text associated with the current instance.
    /// </summary>
    ICultureInformation? Text { get; }

    /// <summary>
    /// Gets the currency in which the current instance is denominated.
    /// </summary>
    CurrencyCodes Currency { get; }

    /// <summary>
    /// Gets the date and time until which the current instance is valid or applicable.
    /// </summary>
    DateTimeOffset? ToDate { get; }

    /// <summary>
    /// Gets the collection of rate components available in the current tariff profile. 
    /// </summary>
    IReadOnlyList<IRateComponent> Rates { get; }

    /// <summary>
    /// Gets the date and time from which the current rate or schedule becomes effective.
    /// </summary>
    DateTimeOffset FromDate { get; }
}
