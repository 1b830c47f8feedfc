/*
 * Describes a DER device through nested DRLC capability and GPS location objects, plus
 * manufacturer, software and polling fields.
 */
namespace Torrinix.Actors.Devices.SolarPanels;

using Torrinix.CodeGeneration;
using Torrinix.Graph;
using System.Text.Json.Serialization;

[AddTypeDiscriminator]
public interface IDERDeviceInformation : IGraphSerializable
{
    [JsonPropertyName("dRLCCapabilities")]
    IDERDRLCCapabilities DRLCCapabilities { get; }

    /// <summary>
    /// Only DRLCCapabilities and GpsLocation name their JSON keys; FunctionsImplemented and every
    /// member after it use the serializer's default naming.
    /// </summary>
    string FunctionsImplemented { get; }

    [JsonPropertyName("gpsLocation")]
    IDERGPSLocation GpsLocation { get; }

    string Href { get; }

    string LFDI { get; }

    long? MfDate { get; }

    string MfHwVer { get; }

    uint? MfID { get; }

    string MfInfo { get; }

    string MfModel { get; }

    string MfSerNum { get; }

    uint? PollRate { get; }

    ushort? PrimaryPower { get; }

    ushort? SecondaryPower { get; }

    long? SwActTime { get; }

    string SwVer { get; }
}
