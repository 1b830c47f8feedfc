/*
 * Selmelix device settings that act as one component configuration, so an instance can sit in a
 * configuration definition's Components list. The ConfigurableComponentType attribute tags it as
 * the Selmelix kind. It holds site data (location, climate, time zone), charging profiles, EV
 * charging protocols, battery reserve and a set of grid-support switches. Almost every member is
 * nullable, so each setting can be left out.
 */
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.Devices.ElectricVehicles;
using Torrinix.Graph;
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

#pragma warning disable CS1591
[GenerateInterface]
[ConfigurableComponentType(ConfigurableComponentType.Selmelix)]
public partial interface ISelmelixDeviceConfiguration : IComponentConfiguration
{
    /// <summary>
    /// Site climate values; like Elevation, Latitude and Longitude they are nullable doubles and
    /// may be absent.
    /// </summary>
    double? AnnualAverageAtmosphericPressure { get; }
    double? AnnualAverageTemperature { get; }
    IReadOnlyList<IChargingProfile> ChargingProfiles { get; }

    /// <summary>
    /// Several members carry explicit camel-case JSON names; changing a property name leaves these
    /// wire keys unchanged.
    /// </summary>
    [JsonPropertyName("connectionConfig")]
    string ConnectionConfig { get; }

    double? Elevation { get; }

    /// <summary>
    /// Nullable protocol enums for the AC and DC EV charging paths.
    /// </summary>
    [JsonPropertyName("evAcType")]
    EvAcChargingProtocol? EvAcType { get; }

    [JsonPropertyName("evDcType")]
    EvDcChargingProtocol? EvDcType { get; }

    /// <summary>
    /// The grid-support switches from here through VoltageWattDroop are nullable bools, so null
    /// stays distinct from false.
    /// </summary>
    [JsonPropertyName("fixedPowerFactor")]
    bool? FixedPowerFactor { get; }

    [JsonPropertyName("frequencyRideThrough")]
    bool? FrequencyRideThrough { get; }

    [JsonPropertyName("frequencyWattDroop")]
    bool? FrequencyWattDroop { get; }

    [JsonPropertyName("ignoreAtsHem")]
    bool? IgnoreAtsHem { get; }

    [JsonPropertyName("isInjectionIntoUtilityAllowed")]
    bool? IsInjectionIntoUtilityAllowed { get; }

    double? Latitude { get; }
    double? Longitude { get; }
    /// <summary>
    /// Nullable int with no range check in this interface.
    /// </summary>
    int? MinimumBatteryReserve { get; }

    /// <summary>
    /// Unsigned, so a negative value cannot be stored.
    /// </summary>
    [JsonPropertyName("openLoopResponseTime")]
    uint? OpenLoopResponseTime { get; }

    [JsonPropertyName("rampRates")]
    bool? RampRates { get; }

    [JsonPropertyName("timeZone")]
    string TimeZone { get; }

    [JsonPropertyName("voltageRideThrough")]
    bool? VoltageRideThrough { get; }

    [JsonPropertyName("voltageVarDroop")]
    bool? VoltageVarDroop { get; }

    [JsonPropertyName("voltageWattDroop")]
    bool? VoltageWattDroop { get; }
}
#pragma warning restore CS1591
