/*
 * Flattened read-only view of one device's telemetry. Power, state-of-charge and reserve values
 * sit beside optional component objects (transfer switch, home energy and load monitors). Only
 * DeviceId and Status are non-nullable, so every other reading may be null rather than defaulting
 * to zero.
 */
using Torrinix.Actors.Devices.Selmelix.Components;
using Torrinix.Graph;
using System;
using System.Reflection.Metadata;

namespace Torrinix.Actors.Devices.Selmelix;

public interface ISelmelixDeviceTelemetryView : IGraphSerializable
{
    IAutomaticTransferSwitch? AutomaticTransferSwitch { get; }

    double? Battery { get; }
    /// <summary>
    /// Battery mode and PV communication state are nullable enums alongside the numeric readings.
    /// </summary>
    ChargingState? BatteryMode { get; }

    double? BatterySoc { get; }

    bool? BlackoutMode { get; }

    bool? ChargingSun { get; }

    /// <summary>
    /// Optional nested Selmelix telemetry object.
    /// </summary>
    ISelmelixTelemetry? Selmelix { get; }

    Guid DeviceId { get; }

    double? EssPowerReserve { get; }

    double? EvAc { get; }

    double? EvDc { get; }

    double? EvDCPowerReserve { get; }

    double? EvDcSoc { get; }

    double? Grid { get; }

    IHomeEnergyMonitor? HomeEnergyMonitor { get; }

    IHomeLoadMonitor? HomeLoadMonitor { get; }

    double? NetZero { get; }
    bool? PowerBoost { get; }

    double? Pv { get; }
    CommunicationState? PvState { get; }

    DeviceStatus Status { get; }

    bool? V2h { get; }
}
