/*
 * Overall device status with per-subsystem statuses. The device state is under JSON key "status"
 * and the optional degraded reason under "degraded". ATS, ESS, HEM, Home and PV use the subsystem
 * status type, while EVAC and EVDC use the EV status type.
 */
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Unlike most interfaces here, it carries no GenerateInterface attribute.
/// </summary>
public interface ISelmelixDeviceStatus : IGraphSerializable
{
    ISubsystemStatus ATS { get; }

    [System.Text.Json.Serialization.JsonPropertyName("degraded")]
    DegradedStatus? DegradedStatus { get; }

    [System.Text.Json.Serialization.JsonPropertyName("status")]
    DeviceStatus DeviceStatus { get; }
    ISubsystemStatus ESS { get; }
    IEvStatus EVAC { get; }
    IEvStatus EVDC { get; }
    ISubsystemStatus HEM { get; }
    ISubsystemStatus Home { get; }

    /// <summary>
    /// Nullable long read from updateDate.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("updateDate")]
    long? LastUpdateDate { get; }
    ISubsystemStatus PV { get; }
}
