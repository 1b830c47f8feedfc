// Part of the Selmelix station stand-in (stubs/Device): what the station sends of itself once it is signed in, through
// the project's device requests, one message after the other: its boot notification and heartbeats, the transaction events of an EV
// plugged in (an EV is plugged in while its charger is switched on in the digital twin; 002's ChargingSession makes
// the session's meter values), its events (NotifyEvent, with the codes of StationEvents, which its events catalog
// names), its status when its availability changes, its log file uploaded where a GetLog request says, and its
// forecast of the next day, in its forecast data location (the blobs 002's SelmelixForecastDataProvider reads), which
// it announces (a ForecastUpdate event).
using Azure.Storage.Blobs;
using Microsoft.Extensions.Logging;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Components;
using Torrinix.Actors.Devices.Selmelix.Protocol;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Common.Services.TransactionData;
using Torrinix.Common.Simulator;
using Torrinix.Graph;
using Torrinix.Text.Json;
using Torrinix.Common.TimeSeries;
using Torrinix.Common.Extensions;

namespace Torrinix.Device;

/// <summary>The events the station reports, as its events catalog names them (code, subsystem, name).</summary>
public static class StationEvents
{
    public static readonly (string Code, Subsystem Subsystem, string Name)[] All =
    [
        ("1101", Subsystem.EVAC, "EV connected to the AC charger"),
        ("1102", Subsystem.EVAC, "EV disconnected from the AC charger"),
        ("1201", Subsystem.EVDC, "EV connected to the DC charger"),
        ("1202", Subsystem.EVDC, "EV disconnected from the DC charger"),
        ("2001", Subsystem.Home, "Station set inoperative"),
        ("2002", Subsystem.Home, "Station set operative"),
        ("3001", Subsystem.Home, "Firmware installed"),
    ];
}

public sealed class StationReports(TorrinixGraphClient client, Guid deviceId, string logFile, ILogger logger)
{
    private readonly Dictionary<TransactionType, ChargingSession> sessions = [];
    private readonly Dictionary<TransactionType, TransactionEventMeterData?> latest = new() { [TransactionType.AC] = null, [TransactionType.DC] = null };
    // Only 002's conversion of a transaction event to its meter data is used, which takes no services.
    private readonly TransactionDataHandler transactions = new(null!);
    private Task sending = Task.CompletedTask;
    private long eventId;

    /// <summary>The EVs plugged in, as the station's telemetry shows them.</summary>
    public List<IElectricVehicleState> ElectricVehicles()
    {
        lock (sessions)
            return sessions.Values.Select(s => (IElectricVehicleState)Shown(s.ToElectricVehicleState()!)).ToList();
    }

    /// <summary>The last meter values of the session on each charger, as the station's details give them.</summary>
    public TransactionEventMeterData? LatestMeterValue(TransactionType type)
    {
        lock (sessions)
            return latest[type];
    }

    /// <summary>The EV's state of charge on a charger, while one is plugged in.</summary>
    public double? StateOfCharge(TransactionType type)
    {
        lock (sessions)
            return sessions.TryGetValue(type, out var session) ? session.ToElectricVehicleState()?.SOC : null;
    }

    /// <summary>The boot notification; the answer gives the heartbeat interval.</summary>
    public async Task<TimeSpan> BootAsync(string firmwareVersion)
    {
        try
        {
            return TimeSpan.FromSeconds((await client.Devices.Selmelix[deviceId].Request().BootNotificationRequestAsync(new SelmelixBootRequest(
                new SelmelixChargingStation(DeviceModel.AraDigitalTwin.ToString(), "Selmelix", firmwareVersion, serialNumber: StationRegistration.SerialNumber(deviceId)),
                SelmelixBootReason.PowerUp))).Interval);
        }
        catch (Exception e)
        {
            logger.LogWarning("Boot notification not sent: {Message}", e.Message);
            return TimeSpan.FromMinutes(5);
        }
    }

    public void Heartbeat() => Send("heartbeat", () => client.Devices.Selmelix[deviceId].Request().SendHeartbeatAsync(new HeartbeatRequest()));

    /// <summary>An EV plugged into the charger (a session starts, idle, at the given state of charge) or unplugged (it ends).</summary>
    public void Plug(TransactionType type, bool pluggedIn, double? soc)
    {
        lock (sessions)
        {
            var now = DateTimeOffset.UtcNow;
            if (pluggedIn && !sessions.ContainsKey(type))
            {
                var session = sessions[type] = new ChargingSession { Type = type };
                session.Start(now, EvChargingState.Idle);
                if (type == TransactionType.DC && soc is { } level)
                    session.MeterValues[0] = new MeterValueType(now, session.MeterValues[0].SampledValues
                        .Select(v => v.Measurand == Measurand.SoC ? new TelemetrySampledValue((decimal)level, Location.Outlet, Measurand.SoC) : v).ToList());
                Transaction(session, TransactionEvent.Started, TriggerReason.CablePluggedIn);
                Event(type == TransactionType.AC ? "1101" : "1201", "Plugged", "true");
            }
            else if (!pluggedIn && sessions.Remove(type, out var session))
            {
                session.Stop(now);
                Transaction(session, TransactionEvent.Ended, TriggerReason.EVDeparted);
                Event(type == TransactionType.AC ? "1102" : "1202", "Plugged", "false");
            }
        }
    }

    /// <summary>Starts or stops a phase of the session on the charger; false when no EV is plugged in there.</summary>
    public bool SetPhase(TransactionType type, EvChargingState state)
    {
        lock (sessions)
        {
            if (!sessions.TryGetValue(type, out var session))
                return false;
            session.UpdateState(DateTimeOffset.UtcNow, state);
            Transaction(session, TransactionEvent.Updated, TriggerReason.ChargingStateChanged);
            return true;
        }
    }

    /// <summary>A meter reading of every session (the periodic transaction event).</summary>
    public void Tick()
    {
        lock (sessions)
            foreach (var session in sessions.Values)
            {
                session.Update(DateTimeOffset.UtcNow, null);
                Transaction(session, TransactionEvent.Updated, TriggerReason.MeterValuePeriodic);
            }
    }

    /// <summary>An event of <see cref="StationEvents"/>, from the subsystem the catalog names for it.</summary>
    public void Event(string code, string variable, string actualValue)
    {
        var at = DateTimeOffset.UtcNow;
        var data = new EventData(code, false, new Component(StationEvents.All.Single(e => e.Code == code).Subsystem.ToString(), null), Interlocked.Increment(ref eventId), at, EventTrigger.Delta,
            new Variable(variable, null), actualValue, code);
        Send($"event {code}", () => client.Devices.Selmelix[deviceId].Request().NotifyEventRequestAsync(new NotifyEventRequest([data], at, data.EventId, false)));
    }

    public void Status(DeviceStatus status)
        => Send($"status {status}", () => client.Devices.Selmelix[deviceId].Request().NotifyStatusUpdateAsync(new SelmelixStatusUpdateRequest(new SelmelixDeviceStatus(status, lastUpdateDate: DateTimeOffset.UtcNow.ToUnixTimeSeconds()))));

    /// <summary>Uploads the station's log file as the named file of today, under the location the GetLog request gave.</summary>
    public void UploadLog(IGetLogRequest request, string fileName)
        => Send($"log {fileName}", async () =>
        {
            await client.Devices.Selmelix[deviceId].Request().LogStatusNotificationRequestAsync(new LogStatusNotificationRequest(request.RequestId, UploadLogStatus.Uploading));
            var uploaded = UploadLogStatus.Uploaded;
            try
            {
                await using var log = new FileStream(logFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
                await new BlobContainerClient(new Uri(request.Log.RemoteLocation)).GetBlobClient($"{DateTime.UtcNow:yyyy/MM/dd}/{fileName}").UploadAsync(log, overwrite: true);
            }
            catch (Exception e)
            {
                logger.LogWarning("Log not uploaded: {Message}", e.Message);
                uploaded = UploadLogStatus.UploadFailure;
            }
            await client.Devices.Selmelix[deviceId].Request().LogStatusNotificationRequestAsync(new LogStatusNotificationRequest(request.RequestId, uploaded));
        });

    /// <summary>
    /// The forecast of the next day in five-minute steps, made by the simulator that makes the station's telemetry, with
    /// the EVs plugged in now, written as the day's newest blob of the station's forecast data location.
    /// </summary>
    public void Forecast()
        => Send("forecast", async () =>
        {
            var start = DateTimeOffset.UtcNow.RoundUpToNearestInterval(TimeSpan.FromMinutes(5));
            var evs = ElectricVehicles();
            var points = Enumerable.Range(0, 24 * 12).Select(i =>
            {
                var telemetry = SimulatorHelperTelemetry.CreateSelmelixTelemetry(deviceId, evs, SimulatorHelperTelemetry.CreateTelemetrySolarPanel(),
                    SimulatorHelperTelemetry.CreateTelemetryHomeLoadMonitor(), essTelemetry: SimulatorHelperTelemetry.CreateTelemetryEnergyStorageSystem(),
                    hemTelemetry: SimulatorHelperTelemetry.CreateTelemetryHomeEnergyMonitor()).Data;
                var ess = telemetry.Selmelix.Battery![0];
                IForecastDataValue? Ev(EvType type) => evs.FirstOrDefault(e => e.Type == type) is { } ev ? new ForecastDataValue(ev.Power ?? 0, ev.ChargingState, ev.SOC) : null;
                return (ISelmelixSubsystemForecastData)new SelmelixSubsystemForecastData(start.AddMinutes(5 * i).ToUnixTimeSeconds(),
                    new ForecastDataValue(ess.Power ?? 0, ess.ChargingState, ess.SOC), Ev(EvType.AC), Ev(EvType.DC),
                    new ForecastDataValue(telemetry.HomeEnergyMonitor!.Power ?? 0), new ForecastDataValue(telemetry.HomeLoadMonitor!.Power),
                    pvData: new ForecastDataValue(telemetry.Selmelix.PhotoVoltaic![0].Power ?? 0));
            }).ToList();
            var forecast = new SelmelixSubsystemForecast(start.AddDays(1).ToUnixTimeSeconds(), points, TimeSeriesInterval.Minute, start.ToUnixTimeSeconds(),
                TimeSpan.FromMinutes(5), DateTimeOffset.UtcNow.ToUnixTimeSeconds());
            var location = await client.Devices.Selmelix[deviceId].Request().GetSelmelixDataLocationAsync(SelmelixDataType.SubSystemForecastData, SelmelixStoragePermissions.Add | SelmelixStoragePermissions.Update);
            await new BlobContainerClient(location).GetBlobClient($"{start:yyyyMMdd_HHmm}.json").UploadAsync(forecast.ToStream(), overwrite: true);
            await client.Devices.Selmelix[deviceId].Request().NotifyEventRequestAsync(new SelmelixEventRequest(SelmelixEventRequestType.ForecastUpdate));
        });

    /// <summary>The EV as the portal reads a session on: power flowing while a phase runs, waiting for demand while idle.</summary>
    private static ElectricVehicleState Shown(ElectricVehicleState ev)
        => new(ev.Id, ev.ChargingState == ChargingState.Charging ? ChargingState.TransmittingPower : ChargingState.WaitingForDemand,
            ev.Current, ev.Energy, ev.EnergyRemaining, ev.Power, ev.PowerReserve, ev.SOC, ev.Type, ev.Voltage);

    private void Transaction(ChargingSession session, TransactionEvent type, TriggerReason reason)
    {
        var request = new SelmelixTransactionEventRequest(type, session.Sequence, DateTimeOffset.UtcNow, session.TransactionData, reason,
            evse: session.Evse, meterValues: session.MeterValues.ToList());
        latest[session.Type] = type == TransactionEvent.Ended ? null
            : transactions.TransactionEventToTransactionEventMeterData(request, latest[TransactionType.AC], latest[TransactionType.DC]);
        Send($"transaction {type}", () => client.Devices.Selmelix[deviceId].Request().TransactionEventRequestAsync(request));
    }

    /// <summary>Sends after what was sent before; a failure is logged.</summary>
    private void Send(string what, Func<Task> send)
    {
        lock (this)
            sending = sending.ContinueWith(async _ =>
            {
                try
                {
                    await send();
                }
                catch (Exception e)
                {
                    logger.LogWarning("Station message ({What}) not sent: {Message}", what, e.Message);
                }
            }).Unwrap();
    }
}
