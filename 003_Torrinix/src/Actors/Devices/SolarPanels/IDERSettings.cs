/*
 * Holds DER settings: enabled modes, SetES thresholds and timings, gradients, Set limits sharing
 * names with the Rtg ratings in IDERCapability, and an UpdatedTime.
 */
namespace Torrinix.Actors.Devices.SolarPanels;

using Torrinix.CodeGeneration;
using Torrinix.Graph;
using System.Text.Json.Serialization;

[AddTypeDiscriminator]
public interface IDERSettings : IGraphSerializable
{
    [JsonPropertyName("modesEnabled")]
    string ModesEnabled { get; }

    /// <summary>
    /// The SetES values use mixed integer types. Delays and ramp time are uint, frequencies are
    /// ushort and voltages are short, so only the voltages can go negative.
    /// </summary>
    [JsonPropertyName("setESDelay")]
    uint? SetESDelay { get; }

    [JsonPropertyName("setESHighFreq")]
    ushort? SetESHighFreq { get; }

    [JsonPropertyName("setESHighVolt")]
    short? SetESHighVolt { get; }

    [JsonPropertyName("setESLowFreq")]
    ushort? SetESLowFreq { get; }

    [JsonPropertyName("setESLowVolt")]
    short? SetESLowVolt { get; }

    [JsonPropertyName("setESRampTms")]
    uint? SetESRampTms { get; }

    [JsonPropertyName("setESRandomDelay")]
    uint? SetESRandomDelay { get; }

    /// <summary>
    /// SetGradW and SetSoftGradW are ushort and capped at 65535. The Set limits that follow are
    /// nullable doubles, like the matching ratings.
    /// </summary>
    [JsonPropertyName("setGradW")]
    ushort? SetGradW { get; }

    [JsonPropertyName("setMaxA")]
    double? SetMaxA { get; }

    [JsonPropertyName("setMaxAh")]
    double? SetMaxAh { get; }

    [JsonPropertyName("setMaxChargeRateVA")]
    double? SetMaxChargeRateVA { get; }

    [JsonPropertyName("setMaxChargeRateW")]
    double? SetMaxChargeRateW { get; }

    [JsonPropertyName("setMaxDischargeRateVA")]
    double? SetMaxDischargeRateVA { get; }

    [JsonPropertyName("setMaxDischargeRateW")]
    double? SetMaxDischargeRateW { get; }

    [JsonPropertyName("setMaxV")]
    double? SetMaxV { get; }

    [JsonPropertyName("setMaxVA")]
    double? SetMaxVA { get; }

    [JsonPropertyName("setMaxVar")]
    double? SetMaxVar { get; }

    [JsonPropertyName("setMaxVarNeg")]
    double? SetMaxVarNeg { get; }

    [JsonPropertyName("setMaxW")]
    double? SetMaxW { get; }

    [JsonPropertyName("setMaxWh")]
    double? SetMaxWh { get; }

    [JsonPropertyName("setMinPFOverExcited")]
    double? SetMinPFOverExcited { get; }

    [JsonPropertyName("setMinPFUnderExcited")]
    double? SetMinPFUnderExcited { get; }

    [JsonPropertyName("setMinV")]
    double? SetMinV { get; }

    [JsonPropertyName("setSoftGradW")]
    ushort? SetSoftGradW { get; }

    [JsonPropertyName("setVNom")]
    double? SetVNom { get; }

    /// <summary>
    /// SetVRef and SetVRefOfs have no counterpart among the IDERCapability ratings.
    /// </summary>
    [JsonPropertyName("setVRef")]
    double? SetVRef { get; }

    [JsonPropertyName("setVRefOfs")]
    double? SetVRefOfs { get; }

    /// <summary>
    /// UpdatedTime is a nullable long, so the settings carry no time when it is absent, and this
    /// type fixes no unit for it.
    /// </summary>
    [JsonPropertyName("updatedTime")]
    long? UpdatedTime { get; }
}
