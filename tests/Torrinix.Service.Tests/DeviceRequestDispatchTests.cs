/*
 * Checks that GetDeviceRequestMessage rebuilds each kind of device request as its own concrete
 * type. Every kind named in Kinds is built by Create with the admin's connected response and the
 * station id. It is serialized with WriteObject and parsed back, then passed to the dispatcher,
 * which must return the same type with the same Id and ActorId. A payload whose type name matches
 * no kind must throw JsonException.
 */
using System.Buffers;
using System.Text.Json;
using Torrinix.Actors.Devices.Requests;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using Xunit;

namespace Torrinix.Service.Tests;

/// <summary>
/// The dispatcher of the requests a device receives (DeviceRequestMessageJsonSerializer.GetDeviceRequestMessage): each
/// kind the portal sends, written as the service sends it, is read back as its own type; an unknown kind is refused.
/// </summary>
[Collection(ServiceTestCollection.Name)]
public sealed class DeviceRequestDispatchTests(ServiceHarness harness)
{
    /// <summary>
    /// Each name here becomes one theory case and must match a case in Create, or that case throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public static TheoryData<string> Kinds =>
    [
        "ChangeAvailability", "UpdateFirmware", "GetControls", "SelmelixReset", "SelmelixStartPhase", "SelmelixStopPhase",
        "SelmelixTriggerMessage", "AlterDigitalTwinState", "GetDigitalTwinState", "SelmelixCompositeSchedule", "DeviceEcho",
    ];

    private DeviceRequestMessage Create(string kind)
    {
        var connected = harness.AdminContext.ConnectedResponse;
        var id = harness.StationId;
        var now = DateTimeOffset.UtcNow;
        return kind switch
        {
            "ChangeAvailability" => new ChangeAvailabilityRequestMessage(connected, id, new ChangeAvailabilityRequest(1, OperationalStatus.Operative)),
            "UpdateFirmware" => new UpdateFirmwareRequestMessage(connected, id, new UpdateFirmwareRequest(new Firmware("https://127.0.0.1/f.bin", now), 3)),
            "GetControls" => new GetControlsRequestMessage(connected, id, new GetControlsRequest()),
            "SelmelixReset" => new SelmelixResetRequestMessage(connected, id, new SelmelixResetRequest(ResetSubsystemType.AppBoard)),
            "SelmelixStartPhase" => new SelmelixStartPhaseRequestMessage(connected, id, new SelmelixStartPhaseRequest(ChargingModeType.Charging, ChargingTargetType.EVAC)),
            "SelmelixStopPhase" => new SelmelixStopPhaseRequestMessage(connected, id, new SelmelixStopPhaseRequest(ChargingTargetType.EVAC)),
            "SelmelixTriggerMessage" => new SelmelixTriggerMessageRequestMessage(connected, id, new SelmelixTriggerMessageRequest(MessageTrigger.SampledDataCapture)),
            "AlterDigitalTwinState" => new AlterDigitalTwinStateRequestMessage(connected, id, new AlterDigitalTwinStateRequest(new DigitalTwinState(isOffGrid: true))),
            "GetDigitalTwinState" => new GetDigitalTwinStateRequestMessage(connected, id, new DigitalTwinStateRequest()),
            "SelmelixCompositeSchedule" => new SelmelixCompositeScheduleRequestMessage(connected, id, new SelmelixCompositeScheduleRequest(now.AddDays(1), now)),
            "DeviceEcho" => new DeviceEchoRequestMessage(connected, id, "ping"),
            _ => throw new ArgumentOutOfRangeException(nameof(kind))
        };
    }

    /// <summary>
    /// Serializes the message exactly as WriteObject writes it and parses the bytes back. The
    /// caller owns and disposes the document.
    /// </summary>
    private static JsonDocument Written(Message message)
    {
        var buffer = new ArrayBufferWriter<byte>();
        buffer.WriteObject(message);
        return JsonDocument.Parse(buffer.WrittenMemory);
    }

    [Theory]
    [MemberData(nameof(Kinds))]
    public void EachDeviceRequestKindIsReadAsItself(string kind)
    {
        var sent = Create(kind);
        using var json = Written(sent);

        var read = json.RootElement.GetDeviceRequestMessage();

        // IsType requires the exact runtime type, so a base or sibling request type would fail.
        Assert.IsType(sent.GetType(), read);
        Assert.Equal((sent.Id, sent.ActorId), (read.Id, read.ActorId));
    }

    [Fact]
    public void AnUnknownKindIsRefused()
    {
        // The _t entry holds a type name that no request kind uses, and _aid holds an actor id.
        // The dispatcher must refuse the type with JsonException instead of returning a message.
        using var json = JsonDocument.Parse("""{"_t":"Actors/Devices/Selmelix/Requests/Unknown","_aid":"00000000-0000-0000-0000-000000000001"}""");

        Assert.Throws<JsonException>(() => json.RootElement.GetDeviceRequestMessage());
    }
}
