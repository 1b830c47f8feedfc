// Part of the stand-in for the Torrinix actor service: the grain of a Selmelix device, to which the device's controller
// on the service side hands on (IRequestForwarder.NextAsync in ServerContext) what the station sends of itself:
// heartbeat, boot notification, firmware status, transaction events and app/forecast events (the status update, which
// the grain keeps on the device, is in ActorGrains). The controller has saved the message and announced it to the
// device's subscribers; the grain takes it and answers as the service does (the service's time for heartbeat and boot,
// accepted for the rest), read back through WireReply.
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.Responses;
using Torrinix.Actors.Devices.Selmelix.Responses;
using Torrinix.Actors.Responses;
using Torrinix.Device;
using Torrinix.Messaging;

namespace Torrinix.GraphService;

public static class DeviceGrain
{
    /// <summary>The heartbeat interval (seconds) the service gives a booting station.</summary>
    private const long HeartbeatInterval = 300;

    /// <summary>The grain's answer to the station's own message, or null when the request is for the device.</summary>
    public static ResponseMessage? TryHandle(RequestMessage request) => request switch
    {
        HeartbeatRequestMessage => WireReply.To<HeartbeatResponseMessage>(request, new HeartbeatResponse(DateTimeOffset.UtcNow)),
        SelmelixBootNotificationRequestMessage => WireReply.To<BootNotificationResponseMessage>(request, new BootResponse(DateTimeOffset.UtcNow, HeartbeatInterval, RegistrationStatus.Accepted)),
        SelmelixFirmwareStatusNotificationRequestMessage => WireReply.To<FirmwareStatusNotificationResponseMessage>(request, new FirmwareStatusNotificationResponse(true)),
        SelmelixTransactionEventRequestMessage => WireReply.To<SelmelixTransactionEventResponseMessage>(request, new SelmelixTransactionEventResponse()),
        SelmelixEventRequestMessage => new BooleanResponseMessage(request, true),
        _ => null
    };
}
