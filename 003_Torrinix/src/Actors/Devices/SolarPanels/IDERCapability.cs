/*
 * Holds the DER rating set as nullable numbers plus a ModesSupported string, with each property
 * tied to an explicit JSON key.
 */
namespace Torrinix.Actors.Devices.SolarPanels;

using Torrinix.CodeGeneration;
using Torrinix.Graph;
using System.Text.Json.Serialization;

[AddTypeDiscriminator]
public interface IDERCapability : IGraphSerializable
{
    /// <summary>
    /// ModesSupported is a plain string, and this contract places no constraint on its format.
    /// </summary>
    [JsonPropertyName("modesSupported")]
    string ModesSupported { get; }

    /// <summary>
    /// The two category ratings are ushort, which limits them to whole values from 0 to 65535. The
    /// remaining ratings are double.
    /// </summary>
    [JsonPropertyName("rtgAbnormalCategory")]
    ushort? RtgAbnormalCategory { get; }

    /// <summary>
    /// Every double rating is nullable, so an absent rating reads as null and stays distinct from a
    /// reported 0.
    /// </summary>
    [JsonPropertyName("rtgMaxA")]
    double? RtgMaxA { get; }

    [JsonPropertyName("rtgMaxAh")]
    double? RtgMaxAh { get; }

    [JsonPropertyName("rtgMaxChargeRateVA")]
    double? RtgMaxChargeRateVA { get; }

    [JsonPropertyName("rtgMaxChargeRateW")]
    double? RtgMaxChargeRateW { get; }

    [JsonPropertyName("rtgMaxDischargeRateVA")]
    double? RtgMaxDischargeRateVA { get; }

    [JsonPropertyName("rtgMaxDischargeRateW")]
    double? RtgMaxDischargeRateW { get; }

    [JsonPropertyName("rtgMaxV")]
    double? RtgMaxV { get; }

    [JsonPropertyName("rtgMaxVA")]
    double? RtgMaxVA { get; }

    [JsonPropertyName("rtgMaxVar")]
    double? RtgMaxVar { get; }

    [JsonPropertyName("rtgMaxVarNeg")]
    double? RtgMaxVarNeg { get; }

    [JsonPropertyName("rtgMaxW")]
    double? RtgMaxW { get; }

    [JsonPropertyName("rtgMaxWh")]
    double? RtgMaxWh { get; }

    [JsonPropertyName("rtgMinPFOverExcited")]
    double? RtgMinPFOverExcited { get; }

    [JsonPropertyName("rtgMinPFUnderExcited")]
    double? RtgMinPFUnderExcited { get; }

    [JsonPropertyName("rtgMinV")]
    double? RtgMinV { get; }

    [JsonPropertyName("rtgNormalCategory")]
    ushort? RtgNormalCategory { get; }

    [JsonPropertyName("rtgOverExcitedPF")]
    double? RtgOverExcitedPF { get; }

    [JsonPropertyName("rtgOverExcitedW")]
    double? RtgOverExcitedW { get; }

    [JsonPropertyName("rtgReactiveSusceptance")]
    double? RtgReactiveSusceptance { get; }

    [JsonPropertyName("rtgUnderExcitedPF")]
    double? RtgUnderExcitedPF { get; }

    [JsonPropertyName("rtgUnderExcitedW")]
    double? RtgUnderExcitedW { get; }

    /// <summary>
    /// Each JSON key here is the property name with its first letter lowercased; for example,
    /// RtgMaxW maps to rtgMaxW.
    /// </summary>
    [JsonPropertyName("rtgVNom")]
    double? RtgVNom { get; }
}
