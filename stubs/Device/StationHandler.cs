// Part of the Selmelix station stand-in (stubs/Device): answers the requests the service forwards to the station,
// with the project's own response types. Every answer is built as the station would send it on the wire (WireReply: the envelope
// with `_cid` = the request's id and a `result`) and read back through 003's MessageJsonSerializer.
using Microsoft.Extensions.Logging;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Requests;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.Responses;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Devices.Selmelix.Responses;
using Torrinix.Actors.HesApplications;
using Torrinix.Actors.HesApplications.Requests;
using Torrinix.Actors.HesApplications.Responses;
using Torrinix.Actors.Responses;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Device;

/// <summary>
/// The station's side of the forwarded requests: reset, firmware update, start/stop phase, change availability,
/// trigger message, digital twin, configuration, logs, controls and composite schedule (and the echo), its details
/// and owner info, the apps installed on it and their controls. It keeps the digital-twin state
/// it was last given; anything else is refused with 501. Once it knows its own client (<see cref="Station"/>), it reports
/// the progress of a firmware update it took, as a station does (OCPP FirmwareStatusNotification).
/// </summary>
public sealed class StationHandler(ILogger logger)
{
    private static readonly FirmwareStatus[] FirmwareSteps = [FirmwareStatus.Downloading, FirmwareStatus.Downloaded, FirmwareStatus.Installing, FirmwareStatus.Installed];
    private readonly long bootDate = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    private IDigitalTwinState twinState = new DigitalTwinState(isOffGrid: false);

    /// <summary>The station's own client, once it is signed in.</summary>
    public TorrinixGraphClient? Station { get; set; }

    public ValueTask<ResponseMessage> HandleAsync(RequestMessage request)
    {
        logger.LogInformation("Request {Type} ({Id}).", request.Type, request.Id);
        if (request is SelmelixUpdateFirmwareRequestMessage update && Station is { } station)
            _ = ReportFirmwareAsync(station, update);
        ResponseMessage response = request switch
        {
            DeviceEchoRequestMessage echo => new StringResponseMessage(echo, echo.ValueToEcho),
            SelmelixResetRequestMessage => Reply<SelmelixResetResponseMessage>(request, new SelmelixResetResponse(ResetStatusType.Accepted)),
            SelmelixGrainResetRequestMessage => new BooleanResponseMessage(request, true),
            UpdateFirmwareRequestMessage => Reply<UpdateFirmwareResponseMessage>(request, new UpdateFirmwareResponse(UpdateFirmwareStatus.Accepted)),
            SelmelixUpdateFirmwareRequestMessage or FirmwareUpdateInstallationDateRequestMessage => new BooleanResponseMessage(request, true),
            SelmelixStartPhaseRequestMessage => Reply<SelmelixStartPhaseResponseMessage>(request, new SelmelixStartPhaseResponse(RequestStartStopStatus.Accepted)),
            SelmelixStopPhaseRequestMessage => Reply<SelmelixStopPhaseResponseMessage>(request, new SelmelixStopPhaseResponse(RequestStartStopStatus.Accepted)),
            ChangeAvailabilityRequestMessage or ChangeAvailabilityGrainRequestMessage => Reply<ChangeAvailabilityResponseMessage>(request, new ChangeAvailabilityResponse(ChangeAvailabilityStatus.Accepted)),
            SelmelixTriggerMessageRequestMessage => Reply<SelmelixTriggerMessageResponseMessage>(request, new SelmelixTriggerMessageResponse(TriggerMessageStatus.Accepted)),
            GetDigitalTwinStateRequestMessage => Reply<DigitalTwinStateResponseMessage>(request, new DigitalTwinStateResponse(twinState)),
            AlterDigitalTwinStateRequestMessage alter => Reply<DigitalTwinStateResponseMessage>(request, new DigitalTwinStateResponse(twinState = alter.Request.State)),
            SetConfigurationGrainRequestMessage set => Reply<SetConfigurationGrainResponseMessage>(request, new ConfigurationDefinition(set.Request.Components)),
            GetLogRequestMessage => Reply<GetLogResponseMessage>(request, new GetLogResponse(LogStatus.Accepted, $"station-{DateTime.UtcNow:yyyyMMddHHmmss}.zip")),
            // The station runs no scheduled controls of its own.
            GetControlsRequestMessage => Reply<GetControlsResponseMessage>(request, new GetControlsResponse([])),
            SelmelixCompositeScheduleRequestMessage => Reply<SelmelixCompositeScheduleResponseMessage>(request, new SelmelixCompositeScheduleResponse([])),
            // What the station knows of itself: when it started, that it is up now (answering), its serial number and
            // model as registered, and its time zone.
            DeviceDetailsRequestMessage => Reply<DeviceDetailsResponseMessage>(request, new DeviceDetailsResponse(bootDate, DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                StationRegistration.SerialNumber(request.ActorId), new SelmelixDeviceStatus(DeviceStatus.OnlineHealthy), model: DeviceModel.AraDigitalTwin, timeZone: TimeZoneInfo.Local.Id)),
            // The owner's contact, address and product records are kept by services outside the station: it has none of them.
            OwnerInfoRequestMessage => Reply<OwnerInfoResponseMessage>(request, new OwnerInfoResponse()),
            // An app installation the service hands on to the station (its installation grain) is taken.
            AddHesAppInstallationRequestMessage => new BooleanResponseMessage(request, true),
            // A control of an app installed on the station is taken (its event is received).
            HesApplicationRequestMessage { Request: HesApplicationControlRequest control } => Reply<HesApplicationResponseMessage>(request, new HesApplicationControlResponse(control.InstallationId,
                new ControlStatusResponse(DataTransferStatus.Accepted, new ControlStatus(DateTimeOffset.UtcNow.ToUnixTimeSeconds(), Guid.NewGuid().ToString(), ControlEventStatus.EventReceived, controlId: control.Control.Id)))),
            _ => throw RequestException.NotImplemented(request.Type)
        };
        return ValueTask.FromResult(response);
    }

    /// <summary>After its answer, the station downloads and installs the firmware it was sent, reporting each step.</summary>
    private async Task ReportFirmwareAsync(TorrinixGraphClient station, SelmelixUpdateFirmwareRequestMessage update)
    {
        try
        {
            foreach (var status in FirmwareSteps)
            {
                await Task.Delay(TimeSpan.FromMilliseconds(500));
                await station.Devices.Selmelix[update.ActorId].Request().NotifyFirmwareStatusRequestAsync(new SelmelixFirmwareStatusNotificationRequest(update.Request.RequestId, status));
            }
        }
        catch (Exception e)
        {
            logger.LogWarning("Firmware status not reported: {Message}", e.Message);
        }
    }

    /// <summary>The reply as the station sends it, read back as the project's response type.</summary>
    private static ResponseMessage Reply<TResponse>(RequestMessage request, IJsonSerialize result)
        where TResponse : ResponseMessage
        => WireReply.To<TResponse>(request, result);
}
