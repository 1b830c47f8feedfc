// Part of the Selmelix station stand-in (stubs/Device): answers the requests the service forwards to the station,
// with the project's own response types. Every answer is built as the station would send it on the wire (WireReply: the envelope
// with `_cid` = the request's id and a `result`) and read back through 003's MessageJsonSerializer.
using Azure.Storage.Blobs;
using Microsoft.Extensions.Logging;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Requests;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Components;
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
/// and owner info, the apps installed on it and their controls; anything else is refused with 501. It keeps the state
/// these requests change, and its next answers show it: the digital twin (a change sent in part alters only its parts;
/// a charger switched on is an EV plugged in there), its availability (its status), the phases of the EVs plugged in,
/// its configuration, the controls it was sent, its firmware. Once it knows what it sends of itself
/// (<see cref="Reports"/>), it reports the change, and the progress of a firmware update it took (OCPP
/// FirmwareStatusNotification).
/// </summary>
public sealed class StationHandler(ILogger logger)
{
    private static readonly FirmwareStatus[] FirmwareSteps = [FirmwareStatus.Downloading, FirmwareStatus.Downloaded, FirmwareStatus.Installing, FirmwareStatus.Installed];
    private readonly long bootDate = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    private readonly List<IControl> controls = [];
    private DigitalTwinState twinState = new(new DigitalTwinEssState(ChargingState.NotActive, 50), new DigitalTwinTransactionState(false, 0),
        new DigitalTwinTransactionState(false, 0), isOffGrid: false);
    private OperationalStatus availability = OperationalStatus.Operative;
    private List<IComponentConfiguration> components = [];

    /// <summary>The station's own client, once it is signed in.</summary>
    public TorrinixGraphClient? Station { get; set; }

    /// <summary>What the station sends of itself, once it is signed in.</summary>
    public StationReports? Reports { get; set; }

    /// <summary>The firmware the station runs (the last one it installed), and the one it is installing.</summary>
    public FirmwareDefinition Firmware { get; private set; } = new("1.0.0", DateTimeOffset.UtcNow.ToUnixTimeSeconds(), [new FirmwareVersion("OS", "1.0.0")], true);

    /// <summary>The station's status: online, or offline while it is set inoperative.</summary>
    public DeviceStatus Status => availability == OperationalStatus.Operative ? DeviceStatus.OnlineHealthy : DeviceStatus.Offline;

    public ValueTask<ResponseMessage> HandleAsync(RequestMessage request)
    {
        logger.LogInformation("Request {Type} ({Id}).", request.Type, request.Id);
        if (request is SelmelixUpdateFirmwareRequestMessage update && Station is { } station)
            _ = ReportFirmwareAsync(station, update);
        var logName = $"station-{DateTime.UtcNow:yyyyMMddHHmmss}.log";
        if (request is GetLogRequestMessage log)
            Reports?.UploadLog(log.Request, logName);
        ResponseMessage response = request switch
        {
            DeviceEchoRequestMessage echo => new StringResponseMessage(echo, echo.ValueToEcho),
            SelmelixResetRequestMessage => Reply<SelmelixResetResponseMessage>(request, new SelmelixResetResponse(ResetStatusType.Accepted)),
            SelmelixGrainResetRequestMessage => new BooleanResponseMessage(request, true),
            UpdateFirmwareRequestMessage => Reply<UpdateFirmwareResponseMessage>(request, new UpdateFirmwareResponse(UpdateFirmwareStatus.Accepted)),
            SelmelixUpdateFirmwareRequestMessage or FirmwareUpdateInstallationDateRequestMessage => new BooleanResponseMessage(request, true),
            SelmelixStartPhaseRequestMessage start => Reply<SelmelixStartPhaseResponseMessage>(request, new SelmelixStartPhaseResponse(
                Phase(start.Request.Target, start.Request.Mode switch { ChargingModeType.Discharging => EvChargingState.Discharging, ChargingModeType.Supercharging => EvChargingState.Supercharging, _ => EvChargingState.Charging }))),
            SelmelixStopPhaseRequestMessage stop => Reply<SelmelixStopPhaseResponseMessage>(request, new SelmelixStopPhaseResponse(Phase(stop.Request.Target, EvChargingState.Idle))),
            ChangeAvailabilityRequestMessage change => Reply<ChangeAvailabilityResponseMessage>(request, ChangeAvailability(change.Request)),
            ChangeAvailabilityGrainRequestMessage change => Reply<ChangeAvailabilityResponseMessage>(request, ChangeAvailability(change.Request)),
            SelmelixTriggerMessageRequestMessage => Reply<SelmelixTriggerMessageResponseMessage>(request, new SelmelixTriggerMessageResponse(TriggerMessageStatus.Accepted)),
            GetDigitalTwinStateRequestMessage => Reply<DigitalTwinStateResponseMessage>(request, new DigitalTwinStateResponse(TwinState())),
            AlterDigitalTwinStateRequestMessage alter => Reply<DigitalTwinStateResponseMessage>(request, new DigitalTwinStateResponse(AlterTwin(alter.Request.State))),
            SetConfigurationGrainRequestMessage set => Reply<SetConfigurationGrainResponseMessage>(request, Configure(set.Request.Components)),
            GetLogRequestMessage => Reply<GetLogResponseMessage>(request, new GetLogResponse(LogStatus.Accepted, logName)),
            GetControlsRequestMessage => Reply<GetControlsResponseMessage>(request, new GetControlsResponse(Controls())),
            SelmelixCompositeScheduleRequestMessage => Reply<SelmelixCompositeScheduleResponseMessage>(request, new SelmelixCompositeScheduleResponse(
                Controls().Where(c => c.Interval is not null).Select(c => new ScheduledControl(c, DateTimeOffset.FromUnixTimeSeconds(c.Interval!.Start),
                    DateTimeOffset.FromUnixTimeSeconds(c.Interval.Start + c.Interval.Duration))).ToList())),
            // What the station knows of itself: when it started, that it is up now (answering), its serial number and
            // model as registered, its status, firmware version, the last meter values of the EVs plugged in, and its time zone.
            DeviceDetailsRequestMessage => Reply<DeviceDetailsResponseMessage>(request, new DeviceDetailsResponse(bootDate, DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                StationRegistration.SerialNumber(request.ActorId), new SelmelixDeviceStatus(Status), firmware: Firmware, firmwareVersion: Firmware.CurrentVersion,
                latestAcMeterValue: Reports?.LatestMeterValue(TransactionType.AC), latestDcMeterValue: Reports?.LatestMeterValue(TransactionType.DC),
                model: DeviceModel.AraDigitalTwin, timeZone: TimeZoneInfo.Local.Id)),
            // The owner's contact, address and product records are kept by services outside the station: it has none of them.
            OwnerInfoRequestMessage => Reply<OwnerInfoResponseMessage>(request, new OwnerInfoResponse()),
            // An app installation the service hands on to the station (its installation grain) is taken.
            AddHesAppInstallationRequestMessage => new BooleanResponseMessage(request, true),
            // A control of an app installed on the station, or of the station's own, is taken or cancelled.
            HesApplicationRequestMessage { Request: HesApplicationControlRequest control } => Reply<HesApplicationResponseMessage>(request,
                new HesApplicationControlResponse(control.InstallationId, Control(control.Control))),
            SelmelixControlGrainRequestMessage control => Reply<SelmelixControlResponseMessage>(request, Control(control.Request.Control)),
            _ => throw RequestException.NotImplemented(request.Type)
        };
        return ValueTask.FromResult(response);
    }

    /// <summary>The twin's state, with the state of charge of the EVs plugged in as they charge.</summary>
    private DigitalTwinState TwinState()
    {
        lock (controls)
            return twinState with
            {
                EvAcTransaction = new DigitalTwinTransactionState(twinState.EvAcTransaction.IsActive, Reports?.StateOfCharge(TransactionType.AC) ?? twinState.EvAcTransaction.SoC),
                EvDcTransaction = new DigitalTwinTransactionState(twinState.EvDcTransaction.IsActive, Reports?.StateOfCharge(TransactionType.DC) ?? twinState.EvDcTransaction.SoC),
            };
    }

    /// <summary>Alters the parts the change carries (a part left out stays as it is) and plugs or unplugs the EVs.</summary>
    private DigitalTwinState AlterTwin(IDigitalTwinState change)
    {
        lock (controls)
        {
            twinState = new DigitalTwinState(change.EssState ?? twinState.EssState, change.EvAcTransaction ?? twinState.EvAcTransaction,
                change.EvDcTransaction ?? twinState.EvDcTransaction, change.IsOffGrid ?? twinState.IsOffGrid);
            Reports?.Plug(TransactionType.AC, twinState.EvAcTransaction.IsActive, twinState.EvAcTransaction.SoC);
            Reports?.Plug(TransactionType.DC, twinState.EvDcTransaction.IsActive, twinState.EvDcTransaction.SoC);
        }
        return TwinState();
    }

    private RequestStartStopStatus Phase(ChargingTargetType target, EvChargingState state)
        => target is ChargingTargetType.EVAC or ChargingTargetType.EVDC && Reports?.SetPhase(target == ChargingTargetType.EVAC ? TransactionType.AC : TransactionType.DC, state) == true
            ? RequestStartStopStatus.Accepted
            : RequestStartStopStatus.Rejected;

    private ChangeAvailabilityResponse ChangeAvailability(IChangeAvailabilityRequest change)
    {
        if (availability != change.OperationalStatus)
        {
            availability = change.OperationalStatus;
            Reports?.Status(Status);
            Reports?.Event(availability == OperationalStatus.Operative ? "2002" : "2001", "Availability", availability.ToString());
        }
        return new ChangeAvailabilityResponse(ChangeAvailabilityStatus.Accepted);
    }

    /// <summary>The configuration sent replaces the station's components of the same kinds; the answer is the whole configuration.</summary>
    private ConfigurationDefinition Configure(IEnumerable<IComponentConfiguration> sent)
    {
        lock (controls)
        {
            var changed = sent.ToList();
            components = [.. components.Where(c => !changed.Any(s => s.GetType() == c.GetType())), .. changed];
            return new ConfigurationDefinition(components);
        }
    }

    private List<IControl> Controls()
    {
        lock (controls)
            return [.. controls];
    }

    /// <summary>A control sent with its cancellation removes the control of that id; any other is taken (one of the same id replaced).</summary>
    private ControlStatusResponse Control(IControl control)
    {
        var cancelled = control.Status?.Status == ControlEventStatus.EventCancelled;
        lock (controls)
        {
            controls.RemoveAll(c => c.Id == control.Id);
            if (!cancelled)
                controls.Add(control);
        }
        return new ControlStatusResponse(DataTransferStatus.Accepted, new ControlStatus(DateTimeOffset.UtcNow.ToUnixTimeSeconds(), Guid.NewGuid().ToString(),
            cancelled ? ControlEventStatus.EventCancelled : ControlEventStatus.EventReceived, controlId: control.Id));
    }

    /// <summary>After its answer, the station downloads and installs the firmware it was sent, reporting each step with the version it runs; then it runs that version.</summary>
    private async Task ReportFirmwareAsync(TorrinixGraphClient station, SelmelixUpdateFirmwareRequestMessage update)
    {
        try
        {
            var location = new Uri(update.Request.Firmware.Location);
            // The firmware store names a file {model}/{type}/{version}/{file name}.
            var version = new BlobUriBuilder(location).BlobName.Split('/')[^2];
            for (var step = 0; step < FirmwareSteps.Length; step++)
            {
                await Task.Delay(TimeSpan.FromMilliseconds(500));
                var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                Firmware = FirmwareSteps[step] == FirmwareStatus.Installed
                    ? new FirmwareDefinition(version, now, [new FirmwareVersion("OS", version)], true)
                    : Firmware with { TargetRequestId = update.Request.RequestId, TargetVersion = version, TargetVersionRequestDate = now, TargetVersionStatus = FirmwareSteps[step],
                        TargetVersionStatusUpdateDate = now, TargetVersionInstallationProgress = 100m * step / FirmwareSteps.Length };
                await station.Devices.Selmelix[update.ActorId].Request().NotifyFirmwareStatusRequestAsync(new SelmelixFirmwareStatusNotificationRequest(update.Request.RequestId, FirmwareSteps[step],
                    Firmware.CurrentVersion, Firmware.FirmwareVersions));
            }
            Reports?.Event("3001", "FirmwareVersion", version);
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
