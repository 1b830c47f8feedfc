/*
 * Exercises the events catalog provider against blob storage and the push-notification provider
 * built on it. Each test uploads a catalog with UploadAsync into a container of its own, so tests
 * never read one another's blobs. It then either asks the provider for events by code, severity or
 * application, or passes it a notify-event or EV-charging message and checks which push text comes
 * back. The Event helper fixes the subsystem and derives the French text, which is how the French
 * assertions can be traced. One test waits more than a minute for the refresh period to run out.
 */
using Azure.Storage.Blobs;
using Torrinix.Actors;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Actors.Responses;
using Torrinix.Common.Services.Catalog;
using Torrinix.Common.Services.PushNotification;
using Torrinix.Principals.Users;
using Torrinix.Text.Json;

namespace Torrinix.Common.Tests;

/// <summary>The events catalog read from its blob and refreshed, and the push-notification texts built from it.</summary>
public class EventsCatalogTests
{
    /// <summary>The device message that the notification answers (only its ids are read).</summary>
    private sealed record Origin(Guid ActorId) : Messaging.IMessage
    {
        public Guid CorrelationId => Guid.Empty;
        public Guid Id { get; } = Guid.NewGuid();
        public long PostedTime => 0;
        public string Type => "test";
        public Guid UserId => Guid.Empty;
        /// <summary>
        /// The serialisation members write nothing, so any JSON or XML written from an Origin
        /// carries none of its fields.
        /// </summary>
        public void ToJson(System.Text.Json.Utf8JsonWriter writer) { }
        public ValueTask ToXmlAsync(System.Xml.XmlWriter writer) => ValueTask.CompletedTask;
        public ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer) => ValueTask.CompletedTask;
        public ValueTask WriteXmlAttributesAsync(System.Xml.XmlWriter writer) => ValueTask.CompletedTask;
    }

    /// <summary>
    /// Every event belongs to Subsystem.ESS and its French text is the English text with " (fr)"
    /// added. Its fourth field is "event" plus the code, so code 100 with "Battery fault" gives
    /// "Battery fault (fr)" and "event100".
    /// </summary>
    private static EventType Event(string code, EventSeverityType severity, string english, params IEventAction[] actions) =>
        new([Subsystem.ESS], code, new CultureInformation(english, english + " (fr)"), "event" + code, severity, actions);

    private static async Task<BlobClient> UploadAsync(string container, params EventType[] events)
    {
        // The blob name never changes, so a second upload to the same container replaces the
        // catalog the provider reads; overwrite: true lets that replacement happen instead of
        // failing.
        var blob = Storage.Container(container, out _).GetBlobClient("events_catalog.json");
        await blob.UploadAsync((Stream)new EventsCatalog(events, 1).ToStream(), overwrite: true);
        return blob;
    }

    [Fact]
    public async Task Catalog_AnswersByCodeSeverityAndApplication()
    {
        // A container name of its own keeps this catalog apart from blobs uploaded by other tests.
        var container = Storage.Unique("catalog");
        await UploadAsync(container,
            Event("100", EventSeverityType.Major, "Battery fault", new EventAction(EventCategory.Battery, EventActionType.Push, "Home")),
            Event("200", EventSeverityType.Warning, "App stopped", new EventAction(EventCategory.Applications, EventActionType.Status, "x")),
            Event("300", EventSeverityType.Warning, "Grid warning"));
        using var catalog = new EventsCatalogProvider(connectionString: Storage.ConnectionString, containerName: container);

        // Lookup by code returns the event with its culture texts, and an unknown code gives null
        // rather than throwing.
        Assert.Equal("Battery fault", (await catalog.GetEventByCodeAsync("100"))!.Description.CultureEnglish);
        Assert.Null(await catalog.GetEventByCodeAsync("-1"));
        // Both Warning events come back in upload order, and the Major event 100 is left out.
        Assert.Equal(["200", "300"], (await catalog.GetEventsBySeverityAsync(EventSeverityType.Warning)).Select(e => e.Code));
        // Only event 200 carries an Applications action, so it is the single application event.
        Assert.Equal("200", Assert.Single(await catalog.GetApplicationEventsAsync()).Code);
        // The dictionary has an entry for every code asked for: 300 maps to its event, and 999,
        // absent from the catalog, maps to null.
        var byCodes = await catalog.GetEventsInfoByCodesAsync(["300", "999"]);
        Assert.Equal(("300", null), (byCodes["300"]!.Code, byCodes["999"]));
    }

    [Fact]
    public async Task Catalog_IsEmptyWhenTheBlobIsMissing()
    {
        // Nothing is ever uploaded to this container, so the catalog blob is missing; the provider
        // answers with an empty catalog and null lookups instead of failing.
        using var catalog = new EventsCatalogProvider(connectionString: Storage.ConnectionString, containerName: Storage.Unique("nocatalog"));

        Assert.Empty((await catalog.GetEventsCatalogAsync()).Events);
        Assert.Null(await catalog.GetEventByCodeAsync("100"));
    }

    /// <summary>A blob updated within the refresh period after a load is picked up at the next refresh (one minute here).</summary>
    [Fact]
    public async Task Catalog_LoadsAnUpdateMadeSoonAfterTheLastLoad()
    {
        var container = Storage.Unique("catalog");
        await UploadAsync(container, Event("100", EventSeverityType.Major, "before"));
        using var catalog = new EventsCatalogProvider(connectionString: Storage.ConnectionString, containerName: container, refreshFreqInMin: 1);
        // This first lookup loads the catalog, which starts the period that the later update has
        // to wait out.
        Assert.Equal("before", (await catalog.GetEventByCodeAsync("100"))!.Description.CultureEnglish);

        await Task.Delay(1100); // a blob's last-modified time has whole seconds
        await UploadAsync(container, Event("100", EventSeverityType.Major, "after"));
        // 62 seconds is the one-minute refresh period plus a two-second margin, so the next lookup
        // finds the period over and reloads the blob.
        await Task.Delay(TimeSpan.FromSeconds(62));

        Assert.Equal("after", (await catalog.GetEventByCodeAsync("100"))!.Description.CultureEnglish);
    }

    [Fact]
    public async Task PushNotifications_AreBuiltForUnclearedPushEventsInTheUsersLanguage()
    {
        var container = Storage.Unique("catalog");
        // Events 100 and 101 push to different categories, while 102 has only a Status action;
        // code 103 is raised below but is not in the catalog.
        await UploadAsync(container,
            Event("100", EventSeverityType.Major, "Battery fault", new EventAction(EventCategory.Battery, EventActionType.Push, "Home")),
            Event("101", EventSeverityType.Major, "Solar fault", new EventAction(EventCategory.Solar, EventActionType.Push, "Home")),
            Event("102", EventSeverityType.Minor, "Status only", new EventAction(EventCategory.Battery, EventActionType.Status, "Home")));
        var notifications = new PushNotificationCatalogProvider(new EventsCatalogProvider(connectionString: Storage.ConnectionString, containerName: container));
        // Each raised event is for component ESS at the current time, and cleared marks whether it
        // has ended.
        EventData Raised(string code, bool cleared = false) => new(code, cleared, new Component("ESS"), 1, DateTimeOffset.UtcNow, EventTrigger.Alerting, null);
        var device = Guid.NewGuid();
        // The request raises 100 twice, then 101, 102 and a cleared 103. With only Battery
        // allowed, 101 drops out by category, 102 because its action is not Push, and 103 because
        // it is cleared (it is also missing from the catalog). The two 100s then yield a single
        // notification.
        var request = new NotifyEventRequestMessage(new Origin(device), device,
            new NotifyEventRequest([Raised("100"), Raised("100"), Raised("101"), Raised("102"), Raised("103", cleared: true)], DateTimeOffset.UtcNow, 1, false));
        var message = new NotifyEventNotificationMessage(request, new BooleanResponseMessage(request, true), device);

        var french = await notifications.GetPushNotificationsContentFromNotifyEventAsync(message, [EventCategory.Battery], "fr-CA");

        var push = Assert.Single(french!);
        // The body is the French description chosen by fr-CA, and the click action and category
        // come from the event's Push action.
        Assert.Equal(("Battery fault (fr)", "Home", EventCategory.Battery), (push.Body, push.ClickAction, push.PushEventCategory));
        // No raised event is in Updates, so the result is null rather than an empty list; this
        // call leaves the culture argument at its default.
        Assert.Null(await notifications.GetPushNotificationsContentFromNotifyEventAsync(message, [EventCategory.Updates]));
    }

    [Fact]
    public async Task EvChargingNotification_TellsWhyChargingStopped()
    {
        // The container stays empty, so the EV-charging texts asserted below come back even with
        // no catalog loaded.
        var notifications = new PushNotificationCatalogProvider(new EventsCatalogProvider(connectionString: Storage.ConnectionString, containerName: Storage.Unique("nocatalog")));
        var device = Guid.NewGuid();
        // Builds a transaction event for transaction tx-1 on EVSE 1 from the given event type,
        // trigger, charging state and optional stopped reason.
        SelmelixTransactionEventNotificationMessage Message(TransactionEvent type, TriggerReason trigger, EvChargingState state, StoppedReason? stopped = null)
        {
            var request = new SelmelixTransactionEventRequestMessage(new Origin(device), device,
                new SelmelixTransactionEventRequest(type, 1, DateTimeOffset.UtcNow, new Transaction("tx-1", state, stoppedReason: stopped), trigger, evse: new Evse(1)));
            return new(request, new BooleanResponseMessage(request, true), device);
        }

        // An Ended event with EVDisconnected while Idle maps to the device-error text checked
        // below.
        var stopped = await notifications.GetEvChargingPushNotificationContentAsync(
            Message(TransactionEvent.Ended, TriggerReason.EVDeparted, EvChargingState.Idle, StoppedReason.EVDisconnected), [EventCategory.ElectricVehicle]);
        // An Updated event from RemoteStart while Idle, with no stopped reason, gives the
        // peak-hours text, which is checked only by how it starts.
        var peak = await notifications.GetEvChargingPushNotificationContentAsync(
            Message(TransactionEvent.Updated, TriggerReason.RemoteStart, EvChargingState.Idle), [EventCategory.ElectricVehicle]);

        Assert.Equal("EV charging was stopped due to device error", stopped!.Body);
        Assert.StartsWith("EV charging was stopped due to energy limitation during peak hours", peak!.Body);
        // Outside the ElectricVehicle category no notification is built at all.
        Assert.Null(await notifications.GetEvChargingPushNotificationContentAsync(
            Message(TransactionEvent.Ended, TriggerReason.EVDeparted, EvChargingState.Idle, StoppedReason.EVDisconnected), [EventCategory.Battery]));
    }
}
