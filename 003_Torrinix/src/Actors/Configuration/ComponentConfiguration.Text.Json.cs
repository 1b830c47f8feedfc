#nullable enable
namespace Torrinix.Actors.Configuration;

using System.Collections.Generic;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml.Serialization;
using Torrinix.Actors.Companies.Support;
using Torrinix.Actors.Devices.AutomaticTransferSwitches;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.ElectricVehicles;
using Torrinix.Actors.Devices.EnergyStorageSystem;
using Torrinix.Actors.Devices.Home;
using Torrinix.Actors.Devices.HomeEnergyMonitor;
using Torrinix.Actors.Devices.SolarPanels;
using Torrinix.Actors.Devices.Transformer;
using Torrinix.Actors.Devices.UninterruptiblePowerSupplies;
using Torrinix.Actors.Sites.Residential;
using Torrinix.Text.Json;
#pragma warning disable CS1591 // suppress Missing XML comment warnings

/// <summary>
/// Picks the concrete configuration record from the JSON "type" value. Every
/// ConfigurableComponentType meant to be readable needs an arm here, or reading it throws.
/// </summary>
public static class ComponentConfigurationJsonSerializer
{
    /// <summary>
    /// Gets a <see cref="ComponentConfiguration" /> instance from a JSON element,
    /// corresponding to the <c>"type"</c> property (virtual discriminator).
    /// </summary>
    /// <param name="element">This JSON element.</param>
    /// <returns>
    /// An instance of type that inherits from <see cref="ComponentConfiguration" />
    /// corresponding to the <c>"type"</c> property (discriminator).
    /// </returns>
    /// <exception cref="JsonException">
    /// <paramref name="element" /> does not have a proper <c>type</c> property.
    /// </exception>
    /// <seealso cref="TryGetComponentConfiguration(JsonElement,string)" />
    public static ComponentConfiguration GetComponentConfiguration(this JsonElement element) =>
        ConfigurableComponentTypeJsonSerializer.GetConfigurableComponentType(element, "type") switch
        {
            ConfigurableComponentType.SupportCompany          => element.GetSupportCompanyConfiguration(),
            ConfigurableComponentType.ATS                     => element.GetAutomaticTransferSwitchConfiguration(),
            ConfigurableComponentType.Selmelix                   => element.GetSelmelixDeviceConfiguration(),
            ConfigurableComponentType.Optimizer               => element.GetOptimizerApplicationConfiguration(),
            ConfigurableComponentType.Tariff                  => element.GetTariffConfiguration(),
            ConfigurableComponentType.EV                      => element.GetElectricVehicleConfiguration(),
            ConfigurableComponentType.ESS                     => element.GetEnergyStorageSystemConfiguration(),
            ConfigurableComponentType.Home                    => element.GetHomeConfiguration(),
            ConfigurableComponentType.HEM                     => element.GetHomeEnergyMonitorConfiguration(),
            ConfigurableComponentType.PV                      => element.GetSolarPanelConfiguration(),
            ConfigurableComponentType.Transformer             => element.GetTransformerConfiguration(),
            ConfigurableComponentType.UPS                     => element.GetUninterruptiblePowerSupplyConfiguration(),
            ConfigurableComponentType.Site                    => element.GetResidentialSiteConfiguration(),
            _                                                 => throw new JsonException($"Invalid virtual discriminator: '{ConfigurableComponentTypeJsonSerializer.GetConfigurableComponentType(element, "type")}'.")
        };

    /// <inheritdoc cref="GetComponentConfiguration(JsonElement)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ComponentConfiguration GetComponentConfiguration(this JsonElement element, string propertyName) => element.GetObject(propertyName, static json => json.GetComponentConfiguration());

    /// <summary>
    /// Gets a <see cref="ComponentConfiguration" /> instance from a JSON element,
    /// corresponding to the <c>"type"</c> property (virtual discriminator).
    /// </summary>
    /// <remarks>
    /// Useful for de-serializing optional objects.
    /// </remarks>
    /// <param name="element">This JSON element.</param>
    /// <returns>
    /// An instance of type that inherits from <see cref="ComponentConfiguration" />
    /// corresponding to the <c>"type"</c> property (discriminator).
    /// </returns>
    /// <exception cref="JsonException">
    /// <paramref name="element" /> has a <c>"type"</c> property, but it is not valid.
    /// </exception>
    /// <seealso cref="GetComponentConfiguration(JsonElement)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ComponentConfiguration? TryGetComponentConfiguration(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, static json => json.GetComponentConfiguration());

    /// <inheritdoc cref="GetComponentConfiguration(JsonElement)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ComponentConfiguration> GetComponentConfigurationArray(this JsonElement element) => element.GetObjectArray(static json => json.GetComponentConfiguration());

    /// <inheritdoc cref="GetComponentConfiguration(JsonElement,string)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ComponentConfiguration> GetComponentConfigurationArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, static json => json.GetComponentConfiguration());

    /// <inheritdoc cref="TryGetComponentConfiguration(JsonElement,string)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ComponentConfiguration>? TryGetComponentConfigurationArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, static json => json.GetComponentConfiguration());
}
