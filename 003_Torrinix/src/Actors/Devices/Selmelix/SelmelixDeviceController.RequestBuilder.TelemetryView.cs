/*
 * Builds a normalized telemetry view of one Selmelix device from its raw telemetry. It fetches the
 * raw data once, then derives electric-vehicle, photovoltaic and battery figures from the
 * component lists. Those figures, along with a net-zero value from SelmelixTelemetryHelper, go
 * into a SelmelixDeviceTelemetryView. The whole call runs inside a tracked telemetry operation
 * that records any exception before rethrowing it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Dynamic;
using System.Linq;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Selmelix.Components;
using Torrinix.GeoEncoding;
using Torrinix.Graph.Vertices;
using Torrinix.Telemetry;

namespace Torrinix.Actors.Devices.Selmelix;
public sealed partial record SelmelixDeviceController : EdgeDeviceController, ISelmelixDevice
{
    public sealed partial record RequestBuilder : VertexRequestBuilder
    {
        public sealed partial record SelmelixDeviceRequest<T> : EdgeDeviceController.RequestBuilder.EntityRequest<T> where T : Vertex, ISelmelixDevice
        {

            /// <summary>
            /// Returns the current device state adjusted to use a standard format that every Selmelix device subscribes to.
            /// </summary>
            public async Task<ISelmelixDeviceTelemetryView> GetDeviceTelemetryViewAsync(CancellationToken cancellationToken = default)
            {
                // The operation is disposed when the method exits, whether it returns or throws,
                // so the telemetry span covers the fetch and all derivations.
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();
                try
                {
                    var data = await GetDeviceTelemetryAsync(cancellationToken);
                    // Missing telemetry yields a null view rather than an exception, so callers
                    // must handle null.
                    if (data == null) return null;
                    // Stays null, not false, when there is no transfer switch or relay list; later
                    // checks use "is true" so null counts as false.
                    var hasRelayOpen = data.Data.AutomaticTransferSwitch?.Relays?.Any(x => x.OperationState == OperationState.Open);
                    var homeEnergyPower = data.Data.HomeEnergyMonitor?.Power;
                    // The raw nullable reading still goes to the view, while this zero-defaulted
                    // copy is only used for the net-zero calculation.
                    var currentLoad = homeEnergyPower ?? 0;
                    var homeLoad = data.Data.HomeLoadMonitor?.Power ?? 0;
                    var hasElectricVehicles = data.Data.Selmelix.ElectricVehicle?.Any(x => x.ChargingState is ChargingState.Charging or ChargingState.Supercharging);
                    var hasElectricVehicleDischarging = data.Data.Selmelix.ElectricVehicle?.Any(x => x.ChargingState is ChargingState.Discharging);
                    var electricVehicleDcPower = data.Data.Selmelix.ElectricVehicle?.Where(x => x.Type is EvType.DC).Sum(y => y.Power);
                    var electricVehicleDcSoc = data.Data.Selmelix.ElectricVehicle?.Where(x => x.Type is EvType.DC).Sum(y => y.SOC);
                    // Takes the reserve of the first DC vehicle only, not an aggregate across
                    // vehicles.
                    var electricVehiclePowerReserve = data.Data.Selmelix.ElectricVehicle?.FirstOrDefault(x => x.Type is EvType.DC)?.PowerReserve;
                    var electricVehiclePowerInjected = data.Data.Selmelix.ElectricVehicle?.Where(ev => ev.Type is EvType.DC && ev.ChargingState is ChargingState.Discharging)
                        .Sum(x => x.Power);
                    // The "or" combines patterns on ChargingState, so this matches DC vehicles
                    // that are either Charging or Supercharging.
                    var electricVehiclePowerConsumed = data.Data.Selmelix.ElectricVehicle?.Where(ev => ev.Type is EvType.DC && ev.ChargingState is ChargingState.Charging or ChargingState.Supercharging)
                        .Sum(x => x.Power);
                    var electricVehiclePowerAcInjected = data.Data.Selmelix.ElectricVehicle?.Where(x => x.Type is EvType.AC).Sum(y => y.Power);
                    var electricVehiclePowerAcConsumed = data.Data.Selmelix.ElectricVehicle?.Where(ev => ev.Type is EvType.AC && ev.ChargingState is ChargingState.Charging or ChargingState.Supercharging or ChargingState.TransmittingPower)
                        .Sum(x => x.Power);
                    var electricVehiclePowerIsSupercharging =
                        data.Data.Selmelix.ElectricVehicle?.Any(x => x.ChargingState == ChargingState.Supercharging);
                    // Needs both a discharging vehicle and an open relay; if either list is absent
                    // the result is false.
                    var hasHomeHubPresence = hasElectricVehicleDischarging is true
                                      && hasRelayOpen is true;
                    var pvPower = data.Data.Selmelix.PhotoVoltaic?.Sum(x => x.Power);
                    // Uses the communication state of the first panel that reports a power value,
                    // skipping panels with null power.
                    var pvState = data.Data.Selmelix.PhotoVoltaic?.FirstOrDefault(x => x.Power is not null)?.CommunicationState;
                    var batteryStoragePower = data.Data.Selmelix.Battery?.Sum(x => x.Power);
                    // Sums the SOC of each battery instead of averaging it, so two batteries at 40
                    // give 80.
                    var batteryStoragePowerLevel = data.Data.Selmelix.Battery?.Sum(x => x.SOC);
                    var batteryStorageState = data.Data.Selmelix.Battery?.FirstOrDefault(x => x.Power is not null)?.ChargingState;
                    // Only discharging batteries add their power, and every other battery adds 0.
                    // For example, batteries at 2000 (Discharging) and 1500 (Charging) give 2000
                    // here.
                    var batteryStorageInjecting = data.Data.Selmelix.Battery?.Sum(b =>
                         b.ChargingState == ChargingState.Discharging
                            ? b.Power
                            : 0);
                    var batteryStorageConsuming = data.Data.Selmelix.Battery?.Sum(b =>
                        b.ChargingState is ChargingState.Charging or ChargingState.Supercharging
                            ? b.Power
                            : 0);
                    var batteryStoragePowerReserve = data.Data.Selmelix.Battery?.FirstOrDefault(b => b.PowerReserve is not null)?.PowerReserve;
                    // Copies hasRelayOpen as is, so it can be null when no relay data exists.
                    var acAvailable = hasRelayOpen;
                    // Requires a charging vehicle plus a solar surplus after home load and battery
                    // charging. For example, PV 5000 minus load 3000 minus battery 1500 leaves
                    // 500, so the result is true. A missing PV list counts as 0 and gives false.
                    var canSupercharge = hasElectricVehicles is true && (pvPower ?? 0) - homeLoad - (batteryStorageConsuming ?? 0) > 0;
                    // The record is built positionally, so the argument order must match the
                    // SelmelixDeviceTelemetryView constructor exactly; the nullable values are
                    // passed on as is, while the values for the net-zero calculation are defaulted
                    // to 0.
                    return await Task.FromResult(new SelmelixDeviceTelemetryView(
                        data.Data.Selmelix,
                        Id,
                        data.Data.Status,
                        data.Data.AutomaticTransferSwitch,
                        batteryStoragePower,
                        batteryStorageState,
                        batteryStoragePowerLevel,
                        acAvailable,
                        canSupercharge,
                        batteryStoragePowerReserve,
                        electricVehiclePowerAcInjected,
                        electricVehicleDcPower,
                        electricVehiclePowerReserve,
                        electricVehicleDcSoc,
                        homeEnergyPower,
                        data.Data.HomeEnergyMonitor,
                        data.Data.HomeLoadMonitor,
                        SelmelixTelemetryHelper.CalculateNetZero(
                            batteryStorageInjecting ?? 0,
                            batteryStorageConsuming ?? 0,
                            electricVehiclePowerAcConsumed ?? 0,
                            electricVehiclePowerInjected ?? 0,
                            electricVehiclePowerConsumed ?? 0,
                            currentLoad,
                            homeLoad,
                            pvPower ?? 0),
                        electricVehiclePowerIsSupercharging,
                        pvPower,
                        pvState,
                        hasHomeHubPresence));
                }
                catch (Exception ex)
                {
                    // Records the failure on the tracked operation, then rethrow keeps the
                    // original stack trace for the caller.
                    operation.TrackException(ex);
                    throw;
                }
            }
        }
    }
}
