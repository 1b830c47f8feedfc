/*
 * Checks the device data providers against real table and blob storage, with every provider
 * registered as a singleton in one ServiceProvider shared by the class. Most tests write rows or
 * blobs through a table broker or blob container under a name from Storage.Unique, or under a
 * fresh device Guid, so no test sees another's data, then read them back through the provider
 * under test. Times derive from Now, which has no sub-second part, so values stored as Unix
 * seconds compare equal after the round trip. The mock analytics and mock forecast tests, the DC
 * session test and the transaction builders that only call ProcessTransactions touch no storage.
 */
using System.Collections.Immutable;
using System.IO.Compression;
using Microsoft.Extensions.DependencyInjection;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Activities;
using Torrinix.Actors.Devices.Selmelix.Components;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.Actors.Devices.Selmelix.Edges;
using Torrinix.Actors.Devices.Selmelix.Protocol;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Common.Azure.Storage;
using Torrinix.Common.Services.ControlStatus;
using Torrinix.Common.Services.ControlStatus.Tables;
using Torrinix.Common.Services.ForecastData;
using Torrinix.Common.Services.HistoricalData;
using Torrinix.Common.Services.HistoricalData.Tables;
using Torrinix.Common.Services.SelmelixActivities;
using Torrinix.Common.Services.SelmelixAnalysis;
using Torrinix.Common.Services.SelmelixAnalysis.Tables;
using Torrinix.Common.Services.SelmelixEvents;
using Torrinix.Common.Services.SelmelixEvents.Tables;
using Torrinix.Common.Services.SelmelixGetLog;
using Torrinix.Common.Services.TransactionData;
using Torrinix.Common.Simulator;
using Torrinix.Common.TimeSeries;
using Torrinix.GeoEncoding;
using Torrinix.Providers;
using Torrinix.Providers.ForecastData;
using Torrinix.Providers.HistoricalData;
using Torrinix.Text.Json;

namespace Torrinix.Common.Tests;

/// <summary>
/// The providers that the project's device controllers take from the server context, through their 003 interfaces,
/// registered as the service stand-in registers them, over Azurite (tables and blobs reached through SAS addresses where
/// the device record carries one).
/// </summary>
public class DeviceDataTests
{
    /// <summary>
    /// Static, so it is built once for the class; since every provider is a singleton, each test
    /// resolves the same instances.
    /// </summary>
    private static readonly ServiceProvider Services = Storage.Services(s => s
        .AddSingleton<ISelmelixActivityLogProvider, SelmelixActivityLogProvider>()
        .AddSingleton<ISelmelixHistoricalDataProvider, SelmelixHistoricalDataProvider>()
        .AddSingleton<ISelmelixAnalysisDataProvider, SelmelixAnalysisDataProvider>()
        .AddSingleton<IMockSelmelixAnalysisDataProvider, MockSelmelixAnalysisDataProvider>()
        .AddSingleton<ISelmelixGetLogProvider, SelmelixGetLogProvider>()
        .AddSingleton<ITransactionDataHandler, TransactionDataHandler>()
        .AddSingleton<ISelmelixForecastDataProvider, SelmelixForecastDataProvider>()
        .AddSingleton<ISelmelixEventProvider, SelmelixEventProvider>()
        .AddSingleton<IControlStatusProvider, ControlStatusProvider>());

    private static T Get<T>() where T : notnull => Services.GetRequiredService<T>();

    /// <summary>
    /// Each call gives a new device id; mock: true sets useMockData, which the mock forecast test
    /// relies on to get generated points with a null SAS.
    /// </summary>
    private static SelmelixDevice Device(bool mock = false) =>
        new(Guid.NewGuid(), new Point(45.5, -73.6), 0, "station", Guid.NewGuid(), "SN-1", 60, useMockData: mock);

    /// <summary>
    /// Round-tripping through Unix seconds drops the sub-second part, so 12:00:00.750 becomes
    /// 12:00:00 in UTC. Assertions such as the maximum reset timestamp equalling Now.AddMinutes(-1)
    /// compare exactly against values that were stored as whole seconds.
    /// </summary>
    private static readonly DateTimeOffset Now = DateTimeOffset.FromUnixTimeSeconds(DateTimeOffset.UtcNow.ToUnixTimeSeconds());

    [Fact]
    public async Task Events_AreFilteredByDateCodeSubsystemAndClearedAndPaged()
    {
        var sas = Storage.TableSas(Storage.Unique("events"));
        var broker = Get<IHttpAzureTableBroker<NotifyEventTableEntity>>();
        // The partition key is the event time in Unix seconds as a string; the code fills both the
        // slot read back as ActualValue and, prefixed with "T", the tech code.
        NotifyEventTableEntity Row(int minutesAgo, string code, string component, bool cleared) =>
            new(Now.AddMinutes(-minutesAgo).ToUnixTimeSeconds().ToString(), code, null, default, code, "cause", cleared, 1, null, component,
                Now.AddMinutes(-minutesAgo), minutesAgo, "T" + code, EventTrigger.Alerting, "v");
        // Four rows are under a day old and the fifth is 30 days old. Only the 1-minute row
        // matches code 100, ESS and not cleared: the 2-minute row is cleared, the 3-minute row has
        // code 200 and the 4-minute row belongs to PV.
        foreach (var row in new[] { Row(1, "100", "ESS", false), Row(2, "100", "ESS", true), Row(3, "200", "ESS", false), Row(4, "100", "PV", false), Row(60 * 24 * 30, "100", "ESS", false) })
        {
            Assert.True(await broker.AddAsync(sas, row));
        }

        var events = Get<ISelmelixEventProvider>();
        var found = await events.GetEventsAsync(sas, new EventFilter(["100"], "ESS", Now.AddDays(-1), Now, isCleared: false));
        // Without code, subsystem or cleared filters, the last day holds four rows, so a page size
        // of 3 gives 3 rows and the continuation token's page the remaining 1; the 30-day-old row
        // is outside fromDate.
        var firstPage = await events.GetEventsAsync(sas, new EventFilter(fromDate: Now.AddDays(-1), toDate: Now, pageSize: 3));
        var secondPage = await events.GetEventsAsync(sas, new EventFilter(fromDate: Now.AddDays(-1), toDate: Now, pageSize: 3, continuationToken: firstPage.ContinuationToken));

        var single = Assert.Single(found.Results);
        Assert.Equal(("100", false, "ESS", "T100"), (single.ActualValue, single.Cleared, single.Component!.Name, single.TechCode));
        Assert.Equal((3, 1), (firstPage.Results.Count(), secondPage.Results.Count()));
    }

    [Fact]
    public async Task ActivityLog_IsAddedListedUpdatedAndDeletedWithItsAttachments()
    {
        var sas = Storage.TableSas(Storage.Unique("activitylog"));
        var log = Get<ISelmelixActivityLogProvider>();
        var createdOn = Now.AddMinutes(-5).ToUnixTimeSeconds().ToString();
        // The record carries two attachment names, which the listing must return in the same
        // order.
        var note = new SelmelixActivityLogData("user-1", createdOn, SelmelixActivityLogCategory.Note, "Replaced the fan", "Visit", ["a.png", "b.pdf"], "Ann");

        // The steps run in sequence: add, list, update, read one, delete; the listing is kept for
        // checking after the row is gone.
        Assert.True(await log.AddActivityAsync(sas, note));
        var listed = await log.GetActivitiesAsync(sas, new SelmelixActivityLogFilter(fromDate: Now.AddDays(-1), toDate: Now));
        // Only Description changes; createdOn and the category stay the same, so the update
        // targets the row that was added.
        Assert.True(await log.UpdateActivityAsync(sas, note with { Description = "Replaced the fan and filter" }));
        // The single row is looked up by its created-on string and the category's name.
        var updated = await log.GetActivityAsync(sas, createdOn, nameof(SelmelixActivityLogCategory.Note));
        Assert.True(await log.DeleteActivityAsync(sas, createdOn, nameof(SelmelixActivityLogCategory.Note), "*"));

        var item = Assert.Single(listed.Results);
        Assert.Equal((createdOn, "Visit", "Ann"), (item.CreatedOn, item.Title, item.CreatedBy));
        Assert.Equal(["a.png", "b.pdf"], item.AttachmentList!);
        Assert.Equal("Replaced the fan and filter", updated!.Description);
        // Reading the deleted row gives null rather than throwing.
        Assert.Null(await log.GetActivityAsync(sas, createdOn, nameof(SelmelixActivityLogCategory.Note)));
    }

    [Fact]
    public async Task ActivityLog_FilteredByCreatedOn_FindsTheRowStoredUnderItsReversedKey()
    {
        var sas = Storage.TableSas(Storage.Unique("activitylog"));
        var log = Get<ISelmelixActivityLogProvider>();
        // Two rows two minutes apart with the same category; a filter that matched a neighbouring
        // key or ignored createdOn would fail the Single assertion.
        var (first, second) = (Now.AddMinutes(-5).ToUnixTimeSeconds().ToString(), Now.AddMinutes(-3).ToUnixTimeSeconds().ToString());
        Assert.True(await log.AddActivityAsync(sas, new SelmelixActivityLogData("user-1", first, SelmelixActivityLogCategory.Note, "d", "First", null, "Ann")));
        Assert.True(await log.AddActivityAsync(sas, new SelmelixActivityLogData("user-1", second, SelmelixActivityLogCategory.Note, "d", "Second", null, "Ann")));

        var found = await log.GetActivitiesAsync(sas, new SelmelixActivityLogFilter(createdOn: second));

        Assert.Equal("Second", Assert.Single(found.Results).Title);
    }

    [Fact]
    public async Task Analytics_ReadDailyRowsAndGroupThemByWeekAndNetZero()
    {
        var sas = Storage.TableSas(Storage.Unique("bi"));
        var broker = Get<IHttpAzureTableBroker<EnergyProductionTableEntity>>();
        var day = new DateTimeOffset(2026, 3, 2, 0, 0, 0, TimeSpan.Zero); // a Monday
        for (var i = 0; i < 3; i++)
        {
            // Three daily rows for consecutive days starting on the Monday, keyed by date with row
            // key "0": PvIn is 10, 11 and 12, GridIn 1, HomeOut 5 and EnergySaving 1.5 in each.
            Assert.True(await broker.AddAsync(sas, new EnergyProductionTableEntity
            {
                PartitionKey = day.AddDays(i).ToString("yyyy-MM-dd"), RowKey = "0", PvIn = 10 + i, GridIn = 1, HomeOut = 5, EssIn = 2, EssOut = 1, CO2Saving = 0.5, EnergySaving = 1.5
            }));
        }

        var analytics = Get<ISelmelixAnalysisDataProvider>();
        // The range runs from the Monday to the Wednesday, so the daily query sees all three rows
        // and the weekly query puts them in one week.
        var daily = await analytics.GetEnergyProductionAsync(Guid.NewGuid(), sas, new EnergyProductionFilter(day, EnergyDataInterval.Daily, day.AddDays(2)), "UTC");
        var weekly = await analytics.GetEnergyProductionAsync(Guid.NewGuid(), sas, new EnergyProductionFilter(day, EnergyDataInterval.Weekly, day.AddDays(2)), "UTC");
        var pv = await analytics.GetEnergyProductionSinglePointAsync(Guid.NewGuid(), sas, EnergySubsystem.Pv, new EnergyProductionFilter(day, EnergyDataInterval.Daily, day.AddDays(2)), "UTC");
        var savings = await analytics.GetEnergySavingAsync(Guid.NewGuid(), sas, new EnergyProductionFilter(day, EnergyDataInterval.Daily, day.AddDays(2)), "UTC");
        var netZero = await analytics.GetEnergyNetZeroAsync(Guid.NewGuid(), sas, day, day.AddDays(2), "UTC");

        // Ordered by StartDate so the check does not depend on the provider's output order.
        Assert.Equal([10d, 11d, 12d], daily.OrderBy(p => p.StartDate).Select(p => p.PvIn!.Value));
        // One week point summing the three days: 10 + 11 + 12 = 33.
        Assert.Equal(33, Assert.Single(weekly).PvIn);
        Assert.Equal([10d, 11d, 12d], pv.OrderBy(p => p.StartDate).Select(p => p.InValue!.Value));
        // 3 days × 1.5 = 4.5.
        Assert.Equal(4.5, savings.Sum(s => s.EnergySaving!.Value));
        // Net zero sums the range: PvIn 10 + 11 + 12 = 33, GridIn 3 × 1 = 3, HomeOut 3 × 5 = 15.
        Assert.Equal((33, 3, 15), (netZero.PvIn, netZero.GridIn, netZero.HomeOut));
    }

    [Fact]
    public async Task MockAnalytics_GiveOnePointPerIntervalWithoutStorage()
    {
        var day = new DateTimeOffset(2026, 3, 2, 0, 0, 0, TimeSpan.Zero);

        // The SAS is null!, so the result cannot come from storage; the range covers seven days
        // with both ends included, hence seven daily points.
        var daily = await Get<IMockSelmelixAnalysisDataProvider>().GetEnergyProductionAsync(Guid.NewGuid(), null!, new EnergyProductionFilter(day, EnergyDataInterval.Daily, day.AddDays(6)), "UTC");

        Assert.Equal(7, daily.Count());
        Assert.All(daily, p => Assert.True(p.PvIn >= 0));
    }

    [Fact]
    public async Task HistoricalMessagesAndTelemetry_ArePagedByDate()
    {
        var device = Guid.NewGuid();
        // The N format gives the Guid as 32 hex digits without hyphens, which the table names are
        // built from.
        var id = device.ToString("N");
        var messages = Get<IAzureTableBroker<MessageTableEntity>>();
        var telemetry = Get<IAzureTableBroker<TelemetryTableEntity>>();
        for (var i = 1; i <= 3; i++)
        {
            var at = Now.AddMinutes(-i).ToUnixTimeSeconds().ToString();
            // Rows are 1, 2 and 3 minutes old, keyed by their Unix-second string; only the
            // 3-minute row is a Heartbeat, leaving two Resets.
            await messages.AddOrUpdateAsync("messages" + id, new MessageTableEntity { PartitionKey = at, RowKey = at, Type = i == 3 ? "Heartbeat" : "Reset", MessageTimestamp = long.Parse(at), Uid = "m" + i });
            await telemetry.AddOrUpdateAsync("telemetry" + id, new TelemetryTableEntity { PartitionKey = at, RowKey = at, TelemetryTimestamp = long.Parse(at), Data = "{\"n\":" + i + "}" });
        }

        var history = Get<ISelmelixHistoricalDataProvider>();
        var resets = await history.GetMessagesAsync(device, Now.AddHours(-1), Now, "Reset");
        // Three telemetry rows in the last hour with two per page give 2 and then 1 via the
        // continuation token.
        var page = await history.GetTelemetryAsync(device, Now.AddHours(-1), Now, maxPerPage: 2);
        var next = await history.GetTelemetryAsync(device, Now.AddHours(-1), Now, maxPerPage: 2, continuationToken: page.ContinuationToken);

        Assert.Equal(2, resets.Results.Count());
        // The newest Reset is the 1-minute row; the exact match holds because Now has whole
        // seconds.
        Assert.Equal(Now.AddMinutes(-1), resets.Results.Max(m => m.Timestamp));
        Assert.Equal((2, 1), (page.Results.Count(), next.Results.Count()));
        // The 3-minute row may land on either page, so both pages are searched together.
        Assert.Contains(page.Results.Concat(next.Results), t => t.Data == "{\"n\":3}" && t.Timestamp == Now.AddMinutes(-3));
    }

    [Fact]
    public async Task PowerPoints_ComeFromTelemetryInFiveMinuteBuckets()
    {
        var device = Device();
        var discharging = SimulatorHelperTelemetry.CreateSelmelixTelemetry(device.Id, essTelemetry: SimulatorHelperTelemetry.CreateTelemetryEnergyStorageSystem(alterTelemetryIsBatteryDischarging: true));

        // One simulated telemetry record, with the range running past Now so it is not cut off.
        var points = await Get<ISelmelixHistoricalDataProvider>().GetPowerDataAsync(device, [discharging], Now.AddHours(-1), Now.AddMinutes(10));

        var point = Assert.Single(points);
        // The point sits on a 5-minute bucket boundary: its Unix-second timestamp is a multiple of
        // 300.
        Assert.Equal(0, point.TimeStamp % 300);
        Assert.Equal(ChargingState.Discharging, point.EssChargingState);
        // The discharging battery's power (the first one with non-negative power) is reported
        // negated and rounded to two places, so discharge shows as non-positive.
        Assert.Equal(-Math.Round(discharging.Data.Selmelix.Battery!.First(b => b.Power >= 0).Power!.Value, 2), point.EssPower);
    }

    [Fact]
    public async Task Forecast_IsTheNewestBlobOfTheDay()
    {
        var container = Storage.Container(Storage.Unique("forecast"), out var sas);
        var day = new DateTimeOffset(2026, 3, 2, 0, 0, 0, TimeSpan.Zero);
        async Task UploadAsync(string name, double pvPower)
        {
            // Each blob holds a point 15 minutes after midnight with the given PV power and a
            // point two hours after midnight with power 1.
            var forecast = new SelmelixSubsystemForecast(day.AddHours(1).ToUnixTimeSeconds(),
                [new SelmelixSubsystemForecastData(day.AddMinutes(15).ToUnixTimeSeconds(), pvData: new ForecastDataValue(power: pvPower)),
                 new SelmelixSubsystemForecastData(day.AddHours(2).ToUnixTimeSeconds(), pvData: new ForecastDataValue(power: 1))],
                TimeSeriesInterval.Minute, day.ToUnixTimeSeconds(), TimeSpan.FromMinutes(15), day.ToUnixTimeSeconds());
            await container.GetBlobClient(name).UploadAsync((Stream)forecast.ToStream(), overwrite: true);
        }
        // Two blobs are named for the queried day at different hours and a third for the following
        // day, each with a different 15-minute power.
        await UploadAsync("20260302_0600.json", 2.5);
        await UploadAsync("20260302_1200.json", 3.25);
        await UploadAsync("20260303_0600.json", 9);

        var forecastData = await Get<ISelmelixForecastDataProvider>().GetPowerDataAsync(Device(), sas, day, day.AddHours(1));

        // The first hour holds only the 15-minute point; its 3.25 shows the later blob of the day
        // was read, not the earlier one or the next day's.
        var point = Assert.Single(forecastData.Forecast);
        Assert.Equal((day.AddMinutes(15).ToUnixTimeSeconds(), 3.25), (point.TimeStamp, point.PvPower));
        // From 30 minutes to 3 hours only the two-hour point is in range.
        var later = await Get<ISelmelixForecastDataProvider>().GetPowerDataAsync(Device(), sas, day.AddMinutes(30), day.AddHours(3));
        Assert.Equal(day.AddHours(2).ToUnixTimeSeconds(), Assert.Single(later.Forecast).TimeStamp);
    }

    /// <summary>Mocked power points (a device with UseMockData): a charging state of charge is capped at 100, never reset to 0.</summary>
    [Fact]
    public async Task MockForecast_CapsAChargingStateOfChargeAt100()
    {
        var from = new DateTimeOffset(2026, 3, 1, 0, 0, 0, TimeSpan.Zero);

        var forecast = await Get<ISelmelixForecastDataProvider>().GetPowerDataAsync(Device(mock: true), null, from, from.AddDays(60));

        // Sixty days of 5-minute points would be 60 × 288 = 17,280, well over the 10,000 required.
        var points = forecast.Forecast.ToList();
        Assert.True(points.Count > 10_000);
        for (var i = 1; i < points.Count; i++)
        {
            // For a charging point, the SoC may not exceed 100 nor fall more than 2.7 below the
            // previous value capped at 100, so a jump down to 0 fails.
            if (points[i].EssChargingState == ChargingState.Charging)
            {
                // one 5-minute step moves the SoC by at most 2.6 %
                Assert.InRange(points[i].EssSoc!.Value, Math.Min(points[i - 1].EssSoc!.Value, 100) - 2.7, 100);
            }
        }
    }

    [Fact]
    public async Task Logs_OfADateRangeAreZipped()
    {
        var container = Storage.Container(Storage.Unique("log"), out var sas);
        // Three blobs under year/month/day folders for consecutive days, each with a distinct
        // text.
        foreach (var (name, text) in new[] { ("2026/03/01/a.log", "one"), ("2026/03/02/b.log", "two"), ("2026/03/03/c.log", "three") })
        {
            await container.GetBlobClient(name).UploadAsync(BinaryData.FromString(text));
        }

        // The range runs from 08:00 on the first day to 08:00 on the second, so the third day's
        // blob is left out.
        var zip = await Get<ISelmelixGetLogProvider>().GetSelmelixLogsByUriAsync(sas, new DateTimeOffset(2026, 3, 1, 8, 0, 0, TimeSpan.Zero), new DateTimeOffset(2026, 3, 2, 8, 0, 0, TimeSpan.Zero));

        using var archive = new ZipArchive(new MemoryStream(zip));
        // Entries are named after the blob path with slashes replaced by underscores; sorting
        // removes any dependence on zip order.
        Assert.Equal(["2026_03_01_a.log", "2026_03_02_b.log"], archive.Entries.Select(e => e.FullName).Order());
        Assert.Equal("two", new StreamReader(archive.GetEntry("2026_03_02_b.log")!.Open()).ReadToEnd());
    }

    [Fact]
    public void DcChargingSession_ReportsPowerThatMatchesItsVoltageAndCurrent()
    {
        var session = new ChargingSession { Type = TransactionType.DC };
        // A DC session started charging and updated twice one minute apart, with no new state
        // given on the updates.
        session.Start(Now, EvChargingState.Charging);
        session.Update(Now.AddMinutes(1), null);
        session.Update(Now.AddMinutes(2), null);

        var ev = session.ToElectricVehicleState()!;
        Assert.InRange(ev.Power!.Value, 1000, 50000);
        // Power must lie between 1 and 50 kW and within 1 % of voltage times current.
        Assert.Equal(ev.Power.Value, ev.Voltage!.Value * ev.Current!.Value, ev.Power.Value * 0.01);
    }

    [Fact]
    public async Task EvTransaction_IsBuiltFromItsEventsStoredAndReadBack()
    {
        var start = new DateTimeOffset(2026, 3, 2, 8, 0, 0, TimeSpan.Zero);
        // The second argument is used as the event's sequence number and equals the minute here;
        // each event carries one energy import register reading.
        SelmelixTransactionEventRequest Event(TransactionEvent type, int minute, EvChargingState state, decimal energy, StoppedReason? stopped = null) =>
            new(type, minute, start.AddMinutes(minute), new Actors.Devices.Selmelix.Protocol.OCPP.Transaction("tx-7", state, stoppedReason: stopped), TriggerReason.ChargingStateChanged, evse: new Evse(1),
                meterValues: [new MeterValueType(start.AddMinutes(minute), [new TelemetrySampledValue(energy, measurand: Measurand.EnergyActiveImportRegister)])]);
        var handler = Get<ITransactionDataHandler>();
        var device = Guid.NewGuid();

        // Charging from 0 to 30 minutes takes the register from 1000 to 4000 Wh, then discharging
        // from 31 to 60 minutes takes it from 4000 to 2500 Wh.
        var transaction = handler.ProcessTransactions("tx-7",
        [
            Event(TransactionEvent.Started, 0, EvChargingState.Charging, 1000),
            Event(TransactionEvent.Updated, 30, EvChargingState.Charging, 4000),
            Event(TransactionEvent.Updated, 31, EvChargingState.Discharging, 4000),
            Event(TransactionEvent.Ended, 60, EvChargingState.Discharging, 2500, StoppedReason.EVDisconnected),
        ]);
        await handler.StoreTransactionAsync(device, transaction);
        var stored = await handler.GetTransactionDetailsAsync(device, "tx-7");

        Assert.Equal((TransactionChargingState.ChargingAndDischarging, StoppedReason.EVDisconnected, 2), (transaction.State, transaction.StoppedReason, transaction.Phases!.Count()));
        // Charging phase: 4000 − 1000 = 3000 Wh; discharging phase: 2500 − 4000 = −1500 Wh.
        Assert.Equal([-1500, 3000], transaction.Phases!.Select(p => p.EnergyWh!.Value).Order());
        // Reading back by device and transaction id gives the same start, end and state that were
        // stored.
        Assert.Equal((start.ToUnixTimeSeconds(), start.AddMinutes(60).ToUnixTimeSeconds(), TransactionChargingState.ChargingAndDischarging),
            (stored!.StartDate, stored.EndDate, stored.State));
    }

    [Fact]
    public void EvTransaction_EndedOnAStateChange_LastPhaseEndsWhereItStarts()
    {
        var start = new DateTimeOffset(2026, 3, 2, 8, 0, 0, TimeSpan.Zero);
        SelmelixTransactionEventRequest Event(TransactionEvent type, int minute, EvChargingState state) =>
            new(type, minute, start.AddMinutes(minute), new Actors.Devices.Selmelix.Protocol.OCPP.Transaction("tx-8", state), TriggerReason.ChargingStateChanged, evse: new Evse(1),
                meterValues: [new MeterValueType(start.AddMinutes(minute), [new TelemetrySampledValue(1000, measurand: Measurand.EnergyActiveImportRegister)])]);

        // The transaction ends on a change to Idle at minute 60 after charging since minute 0.
        var transaction = Get<ITransactionDataHandler>().ProcessTransactions("tx-8",
            [Event(TransactionEvent.Started, 0, EvChargingState.Charging), Event(TransactionEvent.Updated, 30, EvChargingState.Charging), Event(TransactionEvent.Ended, 60, EvChargingState.Idle)]);

        // The test takes Phases.First() as the last phase, so phases are expected newest first;
        // that phase opens and closes at the Ended event's time.
        var last = transaction!.Phases!.First();
        Assert.Equal((start.AddMinutes(60).ToUnixTimeSeconds(), start.AddMinutes(60).ToUnixTimeSeconds()), (last.StartDate, last.EndDate));
    }

    [Fact]
    public void EvTransaction_TakesItsDatesFromItsOwnEventsInSequence()
    {
        var start = new DateTimeOffset(2026, 3, 2, 8, 0, 0, TimeSpan.Zero);
        SelmelixTransactionEventRequest Event(string id, TransactionEvent type, int sequence, int minute) =>
            new(type, sequence, start.AddMinutes(minute), new Actors.Devices.Selmelix.Protocol.OCPP.Transaction(id, EvChargingState.Charging), TriggerReason.ChargingStateChanged, evse: new Evse(1),
                meterValues: [new MeterValueType(start.AddMinutes(minute), [new TelemetrySampledValue(1000, measurand: Measurand.EnergyActiveImportRegister)])]);

        // The tx-9 events are listed out of sequence order and mixed with tx-other events at −30
        // and 90 minutes; the dates must come from tx-9's Started (sequence 1, minute 0) and Ended
        // (sequence 3, minute 60).
        var transaction = Get<ITransactionDataHandler>().ProcessTransactions("tx-9",
            [Event("tx-other", TransactionEvent.Started, 0, -30), Event("tx-9", TransactionEvent.Ended, 3, 60), Event("tx-9", TransactionEvent.Started, 1, 0),
             Event("tx-9", TransactionEvent.Updated, 2, 30), Event("tx-other", TransactionEvent.Ended, 1, 90)]);

        Assert.Equal((start.ToUnixTimeSeconds(), start.AddMinutes(60).ToUnixTimeSeconds()), (transaction!.StartDate, transaction.EndDate));
    }

    [Fact]
    public async Task ControlStatus_KeepsTheLatestControlUntilCleaned()
    {
        var controls = Get<IControlStatusProvider>();
        var device = Guid.NewGuid();

        // A request and then a status with the same control id "c-1"; the delay keeps their times
        // apart so "latest" has one answer.
        Assert.True(await controls.AddControlStatusAsync(device, new Control(1, "grid", "c-1", 1, description: "first"), ControlRequestType.ControlRequest));
        await Task.Delay(5);
        Assert.True(await controls.AddControlStatusAsync(device, new Control(2, "grid", "c-1", 1, description: "second"), ControlRequestType.ControlStatus));
        var latest = await controls.GetLatestControlFromStatusAsync(device, "c-1");
        // The latest is read before cleaning; afterwards the same lookup gives null.
        Assert.True(await controls.CleanControlDataAsync(device));

        Assert.Equal("second", latest.Description);
        Assert.Null(await controls.GetLatestControlFromStatusAsync(device, "c-1"));
        // A value that is not a Control is refused with false.
        Assert.False(await controls.AddControlStatusAsync(device, "not a control", ControlRequestType.ControlRequest));
    }

    [Fact]
    public async Task ControlStatus_LatestIsFoundPastTheFirstPageOfFifty()
    {
        var controls = Get<IControlStatusProvider>();
        var device = Guid.NewGuid();
        // Fifty-one statuses 2 ms apart; the newest, "n51", is one more than the first page of
        // fifty.
        for (var i = 1; i <= 51; i++)
        {
            Assert.True(await controls.AddControlStatusAsync(device, new Control(i, "grid", "c-1", 1, description: $"n{i}"), ControlRequestType.ControlStatus));
            await Task.Delay(2);
        }

        Assert.Equal("n51", (await controls.GetLatestControlFromStatusAsync(device, "c-1")).Description);
    }
}
