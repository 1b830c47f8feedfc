/*
 * Checks that portal device calls travel through the service to the one shared station and back.
 * Each test takes a fresh request builder from Device(), which first clears the harness's record
 * of station requests and any answer override. It then makes a call, asserts the status in the
 * reply and uses LastStationRequest to check the type and fields of the message the station got.
 * Because every class in the collection drives the same station, a test that changes the station's
 * state sets it back before it ends.
 */
using System.Net;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Graph;
using Torrinix.Messaging;
using Xunit;

namespace Torrinix.Service.Tests;

/// <summary>
/// The device calls of the portal that the service forwards to the station (reset, availability, phases, trigger
/// message, firmware update, digital twin, configuration): each through the request builders of the signed-in
/// administrator, checking the request the station received and how its answer is read.
/// </summary>
[Collection(ServiceTestCollection.Name)]
public sealed class StationRequestTests(ServiceHarness harness)
{
    /// <summary>
    /// Clearing before building means LastStationRequest sees only this test's requests, and no
    /// override set by an earlier test survives; calling Device() again mid-test clears the queue
    /// once more.
    /// </summary>
    private SelmelixDeviceController.RequestBuilder.SelmelixDeviceRequest<SelmelixDevice> Device()
    {
        harness.ResetStation();
        return harness.Admin.Devices.Selmelix[harness.StationId].Request();
    }

    [Fact]
    public async Task Reset_ReachesTheStationAndReadsItsStatus()
    {
        var response = await Device().ResetSelmelixRequestAsync(new SelmelixResetRequest(ResetSubsystemType.HomeEnergyMonitor));

        Assert.Equal(ResetStatusType.Accepted, response.Status);
        Assert.Equal(ResetSubsystemType.HomeEnergyMonitor, harness.LastStationRequest<SelmelixResetRequestMessage>().Request.Target);
    }

    [Fact]
    public async Task ARefusalOfTheStationReachesTheCallerWithItsStatus()
    {
        var device = Device();
        // The override is set after Device(), because Device() clears it; from here every request
        // to the station throws a Conflict, which the service has to carry back to the caller as
        // HTTP 409.
        harness.StationAnswer = _ => throw RequestException.Conflict("The station is busy.");

        var error = await Assert.ThrowsAsync<RequestException>(() => device.ResetSelmelixRequestAsync(new SelmelixResetRequest(ResetSubsystemType.MainControl)));

        Assert.Equal(HttpStatusCode.Conflict, error.StatusCode);
        // A second call of a different kind, with an empty variable list, meets the same refusal,
        // so the status is passed on for more than the reset request.
        var refused = await Assert.ThrowsAsync<RequestException>(() => device.SetConfigurationValuesDeviceAsync(new SetVariablesRequest([])));
        Assert.Equal(HttpStatusCode.Conflict, refused.StatusCode);
    }

    [Fact]
    public async Task ChangeAvailability_ReachesTheStationAndReadsItsStatus()
    {
        var response = await Device().ChangeAvailabilityRequestAsync(new ChangeAvailabilityRequest(1, OperationalStatus.Inoperative));

        Assert.Equal(ChangeAvailabilityStatus.Accepted, response.Status);
        var request = harness.LastStationRequest<ChangeAvailabilityGrainRequestMessage>().Request;
        Assert.Equal((1, OperationalStatus.Inoperative), (request.EvseId, request.OperationalStatus));
        // Making EVSE 1 inoperative is expected to show the whole device as Offline in its
        // details.
        Assert.Equal(DeviceStatus.Offline, (await Device().DeviceDetailsRequestAsync()).Status.DeviceStatus);
        // Setting it back to Operative returns the shared station to OnlineHealthy for the tests
        // that follow.
        await Device().ChangeAvailabilityRequestAsync(new ChangeAvailabilityRequest(1, OperationalStatus.Operative));
        Assert.Equal(DeviceStatus.OnlineHealthy, (await Device().DeviceDetailsRequestAsync()).Status.DeviceStatus);
    }

    [Fact]
    public async Task StartAndStopPhase_ReachTheStationAndReadItsStatus()
    {
        var device = Device();

        var started = await device.StartSelmelixPhaseRequestAsync(ChargingModeType.Supercharging, ChargingTargetType.EVDC);
        // Each request is read right after its call: the queue keeps everything, so the stop call
        // would otherwise become the last one.
        var start = harness.LastStationRequest<SelmelixStartPhaseRequestMessage>().Request;
        var stopped = await device.StopSelmelixPhaseRequestAsync(ChargingTargetType.EVAC);
        var stop = harness.LastStationRequest<SelmelixStopPhaseRequestMessage>().Request;

        // No EV is plugged into either charger of the station.
        Assert.Equal((RequestStartStopStatus.Rejected, RequestStartStopStatus.Rejected), (started.Status, stopped.Status));
        Assert.Equal((ChargingModeType.Supercharging, ChargingTargetType.EVDC), (start.Mode, start.Target));
        Assert.Equal(ChargingTargetType.EVAC, stop.Target);
    }

    [Fact]
    public async Task TriggerMessage_ReachesTheStationAndReadsItsStatus()
    {
        // The arguments are, in order, the trigger, a duration of 600 s, EVSE 2 and a frequency of
        // 5 s, as the assertion below reads them back.
        var response = await Device().SelmelixTriggerMessageRequestAsync(new SelmelixTriggerMessageRequest(MessageTrigger.SampledDataCapture, 600, new Evse(2), 5));

        Assert.Equal(TriggerMessageStatus.Accepted, response.TriggerMessageStatus);
        var request = harness.LastStationRequest<SelmelixTriggerMessageRequestMessage>().Request;
        Assert.Equal((MessageTrigger.SampledDataCapture, 600L, 2L, 5L), (request.RequestedMessage, request.DurationSec, request.Evse!.Id, request.FrequencySec));
    }

    [Fact]
    public async Task FirmwareUpdate_BothKindsReachTheStation()
    {
        var device = Device();
        // One firmware request goes out twice, once as the OCPP UpdateFirmware message and once as
        // the Selmelix variant, whose reply is read as a boolean Result; both must carry request
        // id 7.
        var firmware = new UpdateFirmwareRequest(new Firmware("https://127.0.0.1/firmware/2.1.0.bin", DateTimeOffset.UtcNow), 7);

        var update = await device.UpdateFirmwareRequestAsync(firmware);
        var ocpp = harness.LastStationRequest<UpdateFirmwareRequestMessage>().Request;
        var grain = await device.SelmelixUpdateFirmwareRequestAsync(firmware);
        var selmelix = harness.LastStationRequest<SelmelixUpdateFirmwareRequestMessage>().Request;

        Assert.Equal(UpdateFirmwareStatus.Accepted, update.Status);
        Assert.True(grain.Result);
        Assert.Equal(("https://127.0.0.1/firmware/2.1.0.bin", 7L), (ocpp.Firmware.Location, ocpp.RequestId));
        Assert.Equal(7L, selmelix.RequestId);
    }

    [Fact]
    public async Task DigitalTwin_IsAlteredAndReadBackFromTheStation()
    {
        var device = Device();

        // The altered state is checked in the message the station received before the read, since
        // the read replaces it as the last request.
        var altered = await device.AlterDigitalTwinStateAsync(new AlterDigitalTwinStateRequest(new DigitalTwinState(isOffGrid: true)));
        Assert.True(harness.LastStationRequest<AlterDigitalTwinStateRequestMessage>().Request.State.IsOffGrid);
        var read = await device.GetDigitalTwinStateAsync();

        Assert.True(altered.IsOffGrid);
        Assert.True(read.IsOffGrid);
        // The read must itself reach the station as a GetDigitalTwinState message.
        harness.LastStationRequest<GetDigitalTwinStateRequestMessage>();
    }

    [Fact]
    public async Task SetConfiguration_ReachesTheStationAndReadsTheConfigurationItKept()
    {
        // The station id, the flag and the coordinates go out as the single component of the
        // request; kept holds the components of the station's reply.
        var configuration = new SelmelixDeviceConfiguration(harness.StationId, true, latitude: 48.7, longitude: 17.5);

        var kept = await Device().SetConfigurationGrainAsync([configuration]);

        var sent = Assert.IsType<SelmelixDeviceConfiguration>(Assert.Single(harness.LastStationRequest<SetConfigurationGrainRequestMessage>().Request.Components));
        Assert.Equal((48.7, 17.5), (sent.Latitude, sent.Longitude));
        Assert.IsType<SelmelixDeviceConfiguration>(Assert.Single(kept.Components));
    }
}
