// Part of the stand-in for the Torrinix actor service: the grain of a Selmelix device, to which the device's controller
// on the service side hands on (IRequestForwarder.NextAsync in ServerContext) what the station sends of itself:
// heartbeat, boot notification, firmware and log status, transaction events, events (NotifyEvent) and app/forecast
// events (the status update, which the grain keeps on the device, is in ActorGrains). The controller has saved the
// message and announced it to the device's subscribers; the grain takes it and answers as the service does (the service's time for heartbeat and boot, accepted for the rest), read back
// through WireReply. It does with the service's own rights what the cloud does with them: it writes the events in the
// device's events table (as 002's SelmelixEventProvider reads them), keeps a charging session's transaction events and,
// once it has ended, stores the session with 002's TransactionDataHandler and adds it to the device (AddTransactionAsync),
// asks a station that boots or beats for its log (GetLog), to be uploaded in its diagnostic log location, stores
// the configuration a station took (SetConfigurationGrain) as the device's configuration, and keeps the firmware version
// a station reports running (boot notification, firmware status) as the device's firmware, as the cloud does.
using System.Collections.Concurrent;
using Azure;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.Responses;
using Torrinix.Actors.Devices.Selmelix.Responses;
using Torrinix.Actors.Responses;
using Torrinix.Common.Azure.Storage;
using Torrinix.Common.Services.SelmelixEvents.Tables;
using Torrinix.Device;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Providers;

namespace Torrinix.GraphService;

public static class DeviceGrain
{
    /// <summary>The heartbeat interval (seconds) the service gives a booting station.</summary>
    private const long HeartbeatInterval = 300;

    /// <summary>The transaction events of the sessions going on, by transaction id.</summary>
    private static readonly ConcurrentDictionary<string, List<ISelmelixTransactionEventRequest>> Sessions = new();

    private static long logRequestId;

    /// <summary>
    /// The grain's answer to the station's own message, or null when the request is for the device. <paramref name="service"/>
    /// makes a context with the service's own rights, for what the grain does after it has answered.
    /// </summary>
    public static async Task<ResponseMessage?> TryHandleAsync(TorrinixGraphClient client, Func<ServerContext> service, RequestMessage request, CancellationToken cancellationToken)
    {
        switch (request)
        {
            case SelmelixBootNotificationRequestMessage boot:
                await KeepFirmwareVersionAsync(client, boot.ActorId, boot.Request.ChargingStation.FirmwareVersion, boot.Request.ChargingStation.FirmwareVersions, cancellationToken);
                _ = AskForLogAsync(service, request.ActorId);
                break;
            case HeartbeatRequestMessage:
                _ = AskForLogAsync(service, request.ActorId);
                break;
            case SelmelixFirmwareStatusNotificationRequestMessage firmware:
                await KeepFirmwareVersionAsync(client, firmware.ActorId, firmware.Request.FirmwareVersion, firmware.Request.FirmwareVersions, cancellationToken);
                break;
            case NotifyEventRequestMessage notify:
                await StoreEventsAsync(client, notify, cancellationToken);
                break;
            case SelmelixTransactionEventRequestMessage transaction:
                await KeepTransactionAsync(client, transaction, cancellationToken);
                break;
        }
        return request switch
        {
            HeartbeatRequestMessage => WireReply.To<HeartbeatResponseMessage>(request, new HeartbeatResponse(DateTimeOffset.UtcNow)),
            SelmelixBootNotificationRequestMessage => WireReply.To<BootNotificationResponseMessage>(request, new BootResponse(DateTimeOffset.UtcNow, HeartbeatInterval, RegistrationStatus.Accepted)),
            SelmelixFirmwareStatusNotificationRequestMessage => WireReply.To<FirmwareStatusNotificationResponseMessage>(request, new FirmwareStatusNotificationResponse(true)),
            LogStatusNotificationRequestMessage => WireReply.To<LogStatusNotificationResponseMessage>(request, new LogStatusNotificationResponse()),
            SelmelixTransactionEventRequestMessage => WireReply.To<SelmelixTransactionEventResponseMessage>(request, new SelmelixTransactionEventResponse()),
            NotifyEventRequestMessage => new NotifyEventResponseMessage(request),
            SelmelixEventRequestMessage => new BooleanResponseMessage(request, true),
            _ => null
        };
    }

    /// <summary>The configuration a station took becomes its stored configuration (its components of the kinds it took replaced).</summary>
    public static async Task TookAsync(TorrinixGraphClient client, RequestMessage request, ResponseMessage response, CancellationToken cancellationToken)
    {
        if (request is not SetConfigurationGrainRequestMessage || response is not SetConfigurationGrainResponseMessage { Result: { } taken })
            return;
        var device = client.Devices.Selmelix[request.ActorId].Request();
        var stored = await device.GetConfigurationAsync(cancellationToken);
        await device.SetConfigurationAsync(new ConfigurationDefinition([.. (stored?.Components ?? []).Where(c => !taken.Components.Any(t => t.GetType() == c.GetType())),
            .. taken.Components], stored?.Applications), cancellationToken);
    }

    /// <summary>The firmware version a station reports running (at boot, in its firmware status) is kept on its device, which the device list shows.</summary>
    private static async Task KeepFirmwareVersionAsync(TorrinixGraphClient client, Guid deviceId, string? version, IEnumerable<IFirmwareVersion>? versions, CancellationToken cancellationToken)
    {
        if (string.IsNullOrEmpty(version))
            return;
        var device = await client.Devices.Selmelix[deviceId].Request().GetAsync(cancellationToken);
        if (device.Firmware?.CurrentVersion != version)
            await client.VertexContainer.UpdateAsync(device with { Firmware = new FirmwareDefinition(version, DateTimeOffset.UtcNow.ToUnixTimeSeconds(), versions) }, cancellationToken);
    }

    /// <summary>Each event is a row of the device's events table: its time as partition, its value (the event's code) as row.</summary>
    private static async Task StoreEventsAsync(TorrinixGraphClient client, NotifyEventRequestMessage notify, CancellationToken cancellationToken)
    {
        var table = await client.Devices.Selmelix[notify.ActorId].Request().GetSelmelixDataLocationAsync(SelmelixDataType.Events, SelmelixStoragePermissions.Add, cancellationToken);
        var broker = client.TorrinixContext.GetRequiredService<IHttpAzureTableBroker<NotifyEventTableEntity>>();
        foreach (var data in notify.Request.Events)
            await broker.AddAsync(table, new NotifyEventTableEntity(data.Timestamp.ToUnixTimeSeconds().ToString(), data.ActualValue, null, ETag.All, data.ActualValue,
                data.Cause!, data.Cleared, data.Component?.Evse?.Id, data.Component?.Instance!, data.Component?.Name!, data.Timestamp, data.EventId, data.TechCode!,
                data.Trigger, data.Variable?.Name!), cancellationToken);
    }

    /// <summary>A session's events are kept until it ends; then it is stored, and added to the device as its transaction.</summary>
    private static async Task KeepTransactionAsync(TorrinixGraphClient client, SelmelixTransactionEventRequestMessage message, CancellationToken cancellationToken)
    {
        var events = Sessions.GetOrAdd(message.Request.TransactionData.Id, _ => []);
        lock (events)
            events.Add(message.Request);
        if (message.Request.EventType != TransactionEvent.Ended || !Sessions.TryRemove(message.Request.TransactionData.Id, out _))
            return;
        var transactions = client.TorrinixContext.GetRequiredService<ITransactionDataHandler>();
        var transaction = transactions.ProcessTransactions(message.Request.TransactionData.Id, events);
        if (transaction is null)
            return;
        await transactions.StoreTransactionAsync(message.ActorId, transaction);
        await client.Devices.Selmelix[message.ActorId].Request().AddTransactionAsync(transactions.ToShortDefinition(transaction), cancellationToken);
    }

    /// <summary>Once it has answered, the service asks the station for its diagnostics log, to be uploaded in the device's log location.</summary>
    private static async Task AskForLogAsync(Func<ServerContext> service, Guid deviceId)
    {
        await Task.Delay(TimeSpan.FromSeconds(1));
        try
        {
            await using var context = service();
            var location = await context.GraphClient.Devices.Selmelix[deviceId].Request().GetSelmelixDataLocationAsync(SelmelixDataType.DiagnosticLog,
                SelmelixStoragePermissions.Add | SelmelixStoragePermissions.Update);
            await context.GraphClient.Devices.Selmelix[deviceId].Request().GetLogRequestAsync(new GetLogRequest(new LogParametersType(location.AbsoluteUri),
                LogType.DiagnosticsLog, Interlocked.Increment(ref logRequestId)));
        }
        catch (Exception)
        {
            // A station that does not answer keeps its log until it is asked again.
        }
    }
}
