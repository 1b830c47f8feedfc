using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Components;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Common.Simulator;
using Xunit;

namespace Torrinix.Service.Tests;

/// <summary>
/// The device reads of the portal's device page (its controls and their composite schedule) through the request
/// builders of the signed-in administrator, and the station's telemetry through its own device client.
/// </summary>
[Collection(ServiceTestCollection.Name)]
public sealed class DeviceReadTests(ServiceHarness harness)
{
    private SelmelixDeviceController.RequestBuilder.SelmelixDeviceRequest<SelmelixDevice> Device()
    {
        harness.ResetStation();
        return harness.Admin.Devices.Selmelix[harness.StationId].Request();
    }

    [Fact]
    public async Task ControlsAndCompositeSchedule_AreReadFromTheStation()
    {
        var device = Device();
        var start = DateTimeOffset.UtcNow;

        var controls = await device.GetControlsAsync();
        harness.LastStationRequest<GetControlsRequestMessage>();
        var schedule = await device.GetCompositeScheduleAsync(start, start.AddDays(1));
        harness.LastStationRequest<SelmelixCompositeScheduleRequestMessage>();

        // The schedule holds the station's controls that have a time window.
        Assert.Equal(controls.Where(c => c.Interval is not null).Select(c => c.Id), schedule.Select(s => s.Control.Id));
    }

    [Fact]
    public async Task Telemetry_OfTheStationIsStoredAndShownInItsView()
    {
        var telemetry = SimulatorHelperTelemetry.CreateSelmelixTelemetry(harness.StationId,
            photoVoltaic: SimulatorHelperTelemetry.CreateTelemetrySolarPanel(),
            essTelemetry: SimulatorHelperTelemetry.CreateTelemetryEnergyStorageSystem());

        var saved = await harness.Station.Devices[harness.StationId].Request().PostTelemetryAsync([telemetry]);
        var view = await Device().GetDeviceTelemetryViewAsync();

        Assert.Equal(1, saved);
        Assert.NotNull(view);
    }

    [Fact]
    public async Task NetZero_CountsAnAcEvOnlyWhilePowerFlowsToIt()
    {
        // As the station reports its AC charger: waiting for demand while idle, transmitting power while charging.
        async Task<double?> NetZeroAsync(ChargingState state)
        {
            await harness.Station.Devices[harness.StationId].Request().PostTelemetryAsync([SimulatorHelperTelemetry.CreateSelmelixTelemetry(harness.StationId,
                [new ElectricVehicleState("EV2", state, power: 1000, type: EvType.AC)], [new PhotoVoltaic(CommunicationState.Online, "PV", power: 1000)],
                new HomeLoadMonitor(current: 4, power: 1000, voltage: 250))]);
            return (await Device().GetDeviceTelemetryViewAsync())!.NetZero;
        }

        Assert.Equal(100, await NetZeroAsync(ChargingState.WaitingForDemand));
        Assert.Equal(50, await NetZeroAsync(ChargingState.TransmittingPower));
    }
}
