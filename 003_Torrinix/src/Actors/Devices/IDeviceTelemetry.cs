using Torrinix.CodeGeneration;
using Torrinix.Graph;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.Devices;


/// <summary>
///     The type of device telemetry
/// </summary>
public enum DeviceTelemetryType : int
{
    /// <summary>
    ///     Only the changed telemetry
    /// </summary>
    Delta = 0,

    /// <summary>
    ///     The complete telemetry
    /// </summary>
    Complete = 1,

    /// <summary>
    ///     The telemetry within an interval
    /// </summary>
    InInterval = 2,
}

/// <summary>
///     Interface for device telemetry
/// </summary>
[GenerateClass(IsAbstract = true, DiscriminatorAttribute = typeof(DeviceTelemetryTypeAttribute),
    DiscriminatorField = nameof(IDeviceTelemetry.TelemetryType))]
public partial interface IDeviceTelemetry : IGraphSerializable
{
    /// <summary>
    ///     The Device Id
    /// </summary>
    [JsonPropertyName("pk")]
    Guid DeviceId { get; }

    /// <summary>
    ///     The unique identifier of the data message
    ///     Message Id ext see https://docs.microsoft.com/en-us/azure/iot-hub/iot-hub-devguide-routing-query-syntax
    /// </summary>
    [JsonPropertyName("id")]
    Guid Id { get; }

    /// <summary>
    ///     The Telemetry Type.
    /// </summary>
    [JsonPropertyName("t")]
    DeviceTelemetryType TelemetryType { get; }

    /// <summary>
    ///     Unix time stamp when the data object was generated.
    /// </summary>
    [JsonPropertyName("ts")]
    public long UnixTimeMilliseconds { get; }
}
