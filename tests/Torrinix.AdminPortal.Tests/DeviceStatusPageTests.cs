/*
 * Renders the device page's status tab and its sub-tabs with the portal's services against the
 * shared harness, and checks what they show, what they hand to the chart script and what they send
 * to the station. Each test first drives telemetry, forecasts, EV sessions, controls or app
 * installations into the harness station through its grain requests. It then renders a page or a
 * single tab and waits for the expected markup, the expected chart calls or the expected outgoing
 * station requests. InitializeAsync resets the station and installs a StationAnswer that replies
 * to details and owner requests with fixed values and passes every other request to a
 * StationHandler. DisposeAsync resets the station again, and some tests wrap that StationAnswer
 * with replies of their own.
 */
using System.Text.RegularExpressions;
using ApexCharts;
using Bunit;
using DocumentFormat.OpenXml.Packaging;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using MudBlazor;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Components;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.Actors.Devices.Selmelix.Edges;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.Responses;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Devices.Selmelix.Responses;
using Torrinix.Actors.Groups;
using Torrinix.Actors.HesApplications;
using Torrinix.Actors.HesApplications.Configurations;
using Torrinix.Actors.HesApplications.Requests;
using Torrinix.Actors.HesApplications.Responses;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.MonitorStores;
using Torrinix.AdminPortal.Pages;
using Torrinix.AdminPortal.Shared;
using Torrinix.AdminPortal.Shared.Components.Status.DeviceConstraints;
using Torrinix.AdminPortal.Shared.Components.Status.DeviceControl;
using Torrinix.AdminPortal.Shared.Components.Status.DeviceEV;
using Torrinix.AdminPortal.Shared.Components.Status.DeviceGrid;
using Torrinix.AdminPortal.Shared.Components.Status.DeviceHome;
using Torrinix.AdminPortal.Shared.Components.Status.Forecast;
using Torrinix.Common.Simulator;
using Torrinix.Device;
using Torrinix.Graph;
using Torrinix.GraphService;
using Torrinix.Messaging;
using Torrinix.Service.Tests;
using Torrinix.Text.Json;
using Control = Torrinix.Actors.Devices.Selmelix.Controls.Control;
using DeviceDetail = Torrinix.AdminPortal.Models.DeviceDetail;

namespace Torrinix.AdminPortal.Tests;

/// <summary>The device page's status tab and its sub-tabs (details, forecast, home, EV, constraints, controller) rendered with the portal's services against the service stand-in.</summary>
[Collection(PortalPagesCollection.Name)]
public class DeviceStatusPageTests(ServiceHarness harness) : IAsyncLifetime
{
    /// <summary>
    /// The serial returned in the station's details reply; tests look for it in the rendered
    /// markup.
    /// </summary>
    private const string SerialNumber = "SLX-0042";
    private const string OwnerName = "Ada Owner";

    /// <summary>
    /// Handles every station request that the switch in InitializeAsync doesn't answer; tests that
    /// set its Station and Reports use it to produce forecasts and meter readings for the harness
    /// station.
    /// </summary>
    private readonly StationHandler station = new(NullLogger.Instance);

    public async Task InitializeAsync()
    {
        await ActorSeed.EnsureAsync(harness);
        // ResetStation also runs in DisposeAsync, so every test both starts and ends on a reset
        // station.
        harness.ResetStation();
        // The station's answers to the details and owner requests (the device side of these grain requests).
        harness.StationAnswer = request => request switch
        {
            DeviceDetailsRequestMessage => ValueTask.FromResult(Reply<DeviceDetailsResponseMessage>(request,
                new DeviceDetailsResponse(DateTimeOffset.UtcNow.AddDays(-2).ToUnixTimeSeconds(), DateTimeOffset.UtcNow.ToUnixTimeSeconds(), SerialNumber,
                    new SelmelixDeviceStatus(DeviceStatus.OnlineHealthy), model: DeviceModel.AraDigitalTwin, timeZone: "UTC"))),
            OwnerInfoRequestMessage => ValueTask.FromResult(Reply<OwnerInfoResponseMessage>(request, new OwnerInfoResponse(name: OwnerName, phoneNumber: "555-0100"))),
            _ => station.HandleAsync(request),
        };
    }

    public Task DisposeAsync()
    {
        // Leaves the harness station without this class's answers for whatever test runs next in
        // the collection.
        harness.ResetStation();
        return Task.CompletedTask;
    }

    [Fact]
    public async Task The_device_page_shows_the_details_owner_and_live_telemetry_of_the_station()
    {
        // A home-load reading of 3100 W is posted before the portal exists, so the page finds it
        // on its first load.
        await harness.Station.Devices[harness.StationId].Request().PostTelemetryAsync([
            SimulatorHelperTelemetry.CreateSelmelixTelemetry(harness.StationId, homeLoadMonitor: new HomeLoadMonitor(current: 10, power: 3100, voltage: 240))]);
        await using var portal = await PortalPages.CreateAsync(harness);

        // The Id goes in as text and the Tab as "status", as they would come from the page's
        // address.
        var page = portal.Render<DeviceDetails>(p => p.Add(x => x.Id, harness.StationId.ToString()).Add(x => x.Tab, "status"));

        portal.WaitFor(page, () =>
        {
            Assert.Contains(SerialNumber, page.Markup);
            Assert.Contains(OwnerName, page.Markup);
            // 3100 W is shown in kilowatts with two decimals: 3100 / 1000 gives "3.10 kW".
            Assert.Contains("3.10 kW", page.Markup);
        });
    }

    [Fact]
    public async Task The_dt_control_page_of_the_station_polls_the_stations_live_telemetry()
    {
        // Posts one home-load reading of the given watts at 10 A and 240 V.
        Task PostHomeLoadAsync(double power) => harness.Station.Devices[harness.StationId].Request().PostTelemetryAsync([
            SimulatorHelperTelemetry.CreateSelmelixTelemetry(harness.StationId, homeLoadMonitor: new HomeLoadMonitor(current: 10, power: power, voltage: 240))]);
        await PostHomeLoadAsync(3100);
        // The user reaches the station through a group they made (its creator is its administrator) holding it.
        var group = await harness.Admin.TorrinixApplication.Groups.Request().AddAsync(new SelmelixGroupDefinition($"Group {Guid.NewGuid():N}", DateTimeOffset.UtcNow.ToUnixTimeSeconds(), "DT-controlled stations"));
        // The group is what gives the administrator access to the station on the DT-control page.
        await harness.Admin.Groups[group.Id].Devices.Request().AddAsync(harness.StationId);
        await using var portal = await PortalPages.CreateAsync(harness);
        // Opened from the DT-control list: the layout takes the page's device from its address.
        portal.Services.GetRequiredService<NavigationManager>().NavigateTo($"/dtcontrol/{harness.StationId}");
        // The layout is rendered before the page so it has taken the device id from the address
        // when DeviceDetails renders.
        portal.Render<MainLayout>();
        var page = portal.Render<DeviceDetails>(p => p.Add(x => x.Id, harness.StationId.ToString()));
        portal.WaitFor(page, () => Assert.Contains("3.10 kW", page.Markup));

        // The second reading comes after the page has shown the first, and nothing here renders
        // the page again, so only the page's polling can bring 4200 W in.
        await PostHomeLoadAsync(4200);

        var live = portal.Services.GetRequiredService<IDeviceTelemetryStore>();
        // Checks the shared telemetry store the page reads, not the markup; WaitFor retries until
        // a poll has stored the 4200 W reading.
        portal.WaitFor(page, () => Assert.Equal(4200, live.ResponseDeviceTelemetry?.HomeLoadMonitor?.Power));
    }

    [Fact]
    public async Task The_forecast_tab_charts_the_power_history_and_the_forecast_of_the_station()
    {
        // Telemetry of a quarter of an hour ago (the history runs up to the last whole five minutes).
        var telemetry = SimulatorHelperTelemetry.CreateSelmelixTelemetry(harness.StationId, homeLoadMonitor: new HomeLoadMonitor(current: 10, power: 2500, voltage: 240));
        // The reading is rebuilt with the same data, the station id, a fresh Guid and a timestamp
        // fifteen minutes back in milliseconds, so it falls inside the history window.
        await harness.Station.Devices[harness.StationId].Request().PostTelemetryAsync([
            new SelmelixDeviceTelemetry(telemetry.Data, harness.StationId, Guid.NewGuid(), DateTimeOffset.UtcNow.AddMinutes(-15).ToUnixTimeMilliseconds())]);
        // The station's forecast of the next day, where the service reads it.
        station.Station = harness.Station;
        // The reports write to a new temp file; Forecast() then makes the station's next-day
        // forecast, which the service stores where the forecast tab reads it.
        station.Reports = new StationReports(harness.Station, harness.StationId, Path.GetTempFileName(), NullLogger.Instance);
        station.Reports.Forecast();
        var device = harness.Admin.Devices.Selmelix[harness.StationId];
        // Polls up to 50 times at 200 ms, about 10 s, until the next day's forecast is no longer
        // empty; if it stays empty the loop just ends and the assertion at the end of the test
        // fails.
        for (var i = 0; i < 50 && (await device.ForecastData.Request().GetPowerDataAsync(DateTimeOffset.UtcNow, DateTimeOffset.UtcNow.AddDays(1))).Forecast.Count == 0; i++)
            await Task.Delay(200);
        await using var portal = await PortalPages.CreateAsync(harness);
        var charts = Charts(portal);

        // Only the Forecast tab is rendered, given the station id and a minimal detail with the
        // serial and the UTC time zone.
        var forecast = portal.Render<Forecast>(p => p
            .Add(x => x.DeviceId, harness.StationId)
            .Add(x => x.Detail, new DeviceDetail { SerialNumber = SerialNumber, TimeZone = "UTC" }));

        // The series reach the charts after the page's last render: polled, not waited for on a render.
        for (var i = 0; i < 100 && !ChartData(charts, "updateSeries").Any(HasPower); i++)
            await Task.Delay(200);
        // The polling loop above allows up to 100 × 200 ms, about 20 s; errors the portal caught
        // while rendering would fail the test here.
        Assert.Empty(portal.Errors);
        // At least one updateSeries call must carry a point with non-zero power.
        Assert.Contains(ChartData(charts, "updateSeries"), HasPower);
        // Confirms the forecast is still there, so a chart without forecast points is not blamed
        // on a missing forecast.
        Assert.NotEmpty((await device.ForecastData.Request().GetPowerDataAsync(DateTimeOffset.UtcNow, DateTimeOffset.UtcNow.AddDays(1))).Forecast);
    }

    [Fact]
    public async Task The_service_serves_the_chart_script_with_the_portal()
    {
        // The portal served as `bash stubs/run.sh` serves it (Gateway:ServePortal), from the portal's static web assets.
        await using var service = await ServiceHost.BuildAsync([
            "--contentRoot", harness.Service.Environment.ContentRootPath,
            "--urls", "http://127.0.0.1:0",
            "--Gateway:Database", $"tests-{Guid.NewGuid():N}",
            "--Gateway:ServePortal=true",
            "--staticWebAssets", Path.Combine(AppContext.BaseDirectory, "Torrinix.AdminPortal.staticwebassets.runtime.json"),
            "--Logging:LogLevel:Default", "Warning",
        ]);
        // The service is built separately from harness.Service, with its own database name, a free
        // port, ServePortal on and the portal's static web assets manifest taken from the test
        // output.
        await service.StartAsync();
        using var http = new HttpClient { BaseAddress = new Uri(service.Urls.First()) };

        // Requests the chart script from the path the charts load it from.
        var script = await http.GetAsync(ApexChartsAssets.ScriptPath);

        Assert.Equal(System.Net.HttpStatusCode.OK, script.StatusCode);
        // The body must contain "ApexCharts", so a 200 status alone, without the script itself,
        // doesn't pass.
        Assert.Contains("ApexCharts", await script.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task The_home_tab_shows_the_home_load_and_its_energy_chart()
    {
        // The reading includes solar panel data as well as a 2500 W home load.
        var telemetry = SimulatorHelperTelemetry.CreateSelmelixTelemetry(harness.StationId, homeLoadMonitor: new HomeLoadMonitor(current: 10, power: 2500, voltage: 240),
            photoVoltaic: SimulatorHelperTelemetry.CreateTelemetrySolarPanel());
        await harness.Station.Devices[harness.StationId].Request().PostTelemetryAsync([telemetry]);
        // An interval record is built from that reading in UTC; the home tab's energy chart draws
        // from interval data, the load figure from the live reading.
        await harness.Station.Devices[harness.StationId].Request().PostTelemetryAsync([
            SimulatorHelperTelemetry.CreateSelmelixTelemetryInInterval(harness.StationId, [telemetry], "UTC")]);
        await using var portal = await PortalPages.CreateAsync(harness);
        var charts = Charts(portal);
        portal.RenderDialogHost();
        // The query string selects the home sub-tab; the Tab parameter below still names the
        // status tab.
        portal.Services.GetRequiredService<NavigationManager>().NavigateTo($"/devices/{harness.StationId}/status?tab=home");

        var page = portal.Render<DeviceDetails>(p => p.Add(x => x.Id, harness.StationId.ToString()).Add(x => x.Tab, "status"));

        portal.WaitFor(page, () =>
        {
            // 2500 W is shown as "2.50" in the home tab.
            Assert.Contains("2.50", page.FindComponent<HomeTab>().Markup);
            // The energy chart received an updateOptions call with non-zero power.
            Assert.Contains(ChartData(charts, "updateOptions"), HasPower);
        });
    }

    [Fact]
    public async Task The_grid_tab_shows_the_grid_power_in_kilowatts()
    {
        // The grid meter reports watts, as the station's simulator makes them (current × voltage).
        await harness.Station.Devices[harness.StationId].Request().PostTelemetryAsync([
            SimulatorHelperTelemetry.CreateSelmelixTelemetry(harness.StationId, hemTelemetry: new HomeEnergyMonitor(power: 47137.32, voltage: 240))]);
        await using var portal = await PortalPages.CreateAsync(harness);
        portal.RenderDialogHost();
        portal.Services.GetRequiredService<NavigationManager>().NavigateTo($"/devices/{harness.StationId}/status?tab=grid");

        var page = portal.Render<DeviceDetails>(p => p.Add(x => x.Id, harness.StationId.ToString()).Add(x => x.Tab, "status"));

        // The meter reports 47137.32 W, which the tab shows in kilowatts with three decimals:
        // 47137.32 / 1000 gives "47.137 kW".
        portal.WaitFor(page, () => Assert.Contains("47.137 kW", page.FindComponent<GridTab>().Markup));
    }

    [Fact]
    public async Task The_grid_tab_draws_the_energy_of_the_days_from_the_stations_interval_telemetry()
    {
        // The station's energy in and out of the grid over an interval; the week's bars are the analytics' days.
        var telemetry = SimulatorHelperTelemetry.CreateSelmelixTelemetry(harness.StationId, hemTelemetry: new HomeEnergyMonitor(power: 4000, voltage: 240));
        // The interval record is built for the machine's local time zone.
        await harness.Station.Devices[harness.StationId].Request().PostTelemetryAsync([
            SimulatorHelperTelemetry.CreateSelmelixTelemetryInInterval(harness.StationId, [telemetry], TimeZoneInfo.Local.Id)]);
        await using var portal = await PortalPages.CreateAsync(harness);
        var charts = Charts(portal);
        portal.RenderDialogHost();
        portal.Services.GetRequiredService<NavigationManager>().NavigateTo($"/devices/{harness.StationId}/status?tab=grid");

        var page = portal.Render<DeviceDetails>(p => p.Add(x => x.Id, harness.StationId.ToString()).Add(x => x.Tab, "status"));

        // Passes once an updateOptions call holds both a bar chart and a non-zero point.
        portal.WaitFor(page, () => Assert.Contains(ChartData(charts, "updateOptions"), c => c.Contains("\"bar\"") && HasPower(c)));
    }

    [Fact]
    public async Task The_ev_tab_lists_the_session_of_an_ev_plugged_in_charged_and_unplugged_and_exports_it()
    {
        // The handler and its reports are tied to the harness station, so the test can tick meter
        // readings itself.
        station.Station = harness.Station;
        var reports = station.Reports = new StationReports(harness.Station, harness.StationId, Path.GetTempFileName(), NullLogger.Instance);
        var device = harness.Admin.Devices.Selmelix[harness.StationId].Request();
        // An EV plugged into the AC charger (the digital twin's AC charger switched on), charged for a few meter readings, unplugged.
        await device.AlterDigitalTwinStateAsync(new AlterDigitalTwinStateRequest(new DigitalTwinState(evAcTransaction: new DigitalTwinTransactionState(true))));
        // With the twin's AC transaction on, the charging phase toward the AC EV is started, and
        // it must be accepted.
        Assert.Equal(RequestStartStopStatus.Accepted, (await device.StartSelmelixPhaseRequestAsync(ChargingModeType.Charging, ChargingTargetType.EVAC)).Status);
        // The session's id is taken from the latest AC meter reading; the null-forgiving operator
        // relies on starting the phase having produced one.
        var session = reports.LatestMeterValue(TransactionType.AC)!.TransactionId;
        // Three ticks give three meter readings; at 40 Wh each, that is the 120.0 Wh the export is
        // checked for.
        for (var i = 0; i < 3; i++)
            reports.Tick();
        // Switching the twin's AC transaction off is the unplug that ends the session.
        await device.AlterDigitalTwinStateAsync(new AlterDigitalTwinStateRequest(new DigitalTwinState(evAcTransaction: new DigitalTwinTransactionState(false))));
        // Polls up to 50 times at 200 ms until the first page of 50 transactions includes the
        // session.
        for (var i = 0; i < 50 && !(await device.GetPagedTransactionsAsync(new TransactionsFilter(50))).Results.Any(t => t.Id == session); i++)
            await Task.Delay(200);
        await using var portal = await PortalPages.CreateAsync(harness);
        portal.Services.GetRequiredService<NavigationManager>().NavigateTo($"/devices/{harness.StationId}/status?tab=ev");

        var page = portal.Render<DeviceDetails>(p => p.Add(x => x.Id, harness.StationId.ToString()).Add(x => x.Tab, "status"));
        portal.WaitFor(page, () => Assert.Contains(session, page.FindComponent<SessionsGrid>().Markup));
        // The export goes through the grid's own method; the file reaches the browser as a
        // downloadFileFromStream call.
        await page.InvokeAsync(() => page.FindComponent<SessionsGrid>().Instance.ExportExcelAsync());

        // There must be exactly one download, and its second argument holds the workbook's bytes.
        var download = Assert.Single(portal.JSInterop.Invocations["downloadFileFromStream"]);
        using var workbook = SpreadsheetDocument.Open(new MemoryStream((byte[])download.Arguments[1]!), false);
        // The session's charging phase, with the energy of its meter readings (40 Wh each), and the session's energy in
        // the same column and unit (Wh).
        Assert.Contains(session, workbook.WorkbookPart!.WorksheetParts.Single().Worksheet.InnerText);
        // InnerText joins the cell texts, so spaces are removed before matching: the phase cell
        // "Charging" followed by the energy cell "120.0".
        Assert.Contains("Charging120.0", workbook.WorkbookPart!.WorksheetParts.Single().Worksheet.InnerText.Replace(" ", ""));
        // The session's row: its id, AC and the same 120.0 value in the same column.
        Assert.Contains($"{session}AC-120.0", workbook.WorkbookPart!.WorksheetParts.Single().Worksheet.InnerText.Replace(" ", ""));
    }

    [Fact]
    public async Task The_constraints_tab_lists_the_station_controls_and_one_is_cancelled()
    {
        var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        // The control's id "ctl-portal" is what the grid shows and what the cancel request must
        // carry.
        var control = new Control(now, "TorrinixCli", "ctl-portal", 1, description: "Peak shaving", interval: new Interval(3600, now - 600));
        // The answer installed in InitializeAsync is kept so that every request not matched below
        // still reaches it.
        var answer = harness.StationAnswer!;
        // Controls requests return this one control, and any control request is answered as
        // accepted with the status EventCancelled.
        harness.StationAnswer = request => request switch
        {
            GetControlsRequestMessage => ValueTask.FromResult(Reply<GetControlsResponseMessage>(request, new GetControlsResponse([control]))),
            SelmelixControlGrainRequestMessage => ValueTask.FromResult(Reply<SelmelixControlResponseMessage>(request,
                new ControlStatusResponse(DataTransferStatus.Accepted, new ControlStatus(now, "ctl-portal", ControlEventStatus.EventCancelled)))),
            _ => answer(request),
        };
        await using var portal = await PortalPages.CreateAsync(harness);
        portal.RenderDialogHost();

        // The tab is rendered to check it lists the control; the grid is then rendered on its own
        // with IsDigitalTwin set, and its Cancel button is clicked.
        var tab = portal.Render<ConstraintsTab>(p => p.Add(x => x.Id, harness.StationId).Add(x => x.IsOnline, true).Add(x => x.TimeZone, "UTC"));
        portal.WaitFor(tab, () => Assert.Contains("ctl-portal", tab.FindComponent<ControlsGrid>().Markup));
        var grid = portal.Render<ControlsGrid>(p => p.Add(x => x.DeviceId, harness.StationId).Add(x => x.IsOnline, true).Add(x => x.IsDigitalTwin, true).Add(x => x.TimeZone, "UTC"));
        portal.WaitFor(grid, () => Assert.Contains("Peak shaving", grid.Markup));
        grid.FindAll("button").First(b => b.TextContent.Contains("Cancel")).Click();

        // The cancel reached the station as a control request for "ctl-portal".
        portal.WaitFor(grid, () => Assert.Contains(harness.StationRequests, r => r is SelmelixControlGrainRequestMessage { Request.Control.Id: "ctl-portal" }));
    }

    [Fact]
    public async Task The_controller_sends_a_grid_constraint_through_the_installed_flexibility_app_and_the_grid_cancels_it()
    {
        // A DER flexibility app in the apps category, with a version 1.0.0 marked as latest and a
        // 30-day trial.
        var app = await harness.Admin.TorrinixApplication.HesApplications.Request().AddAsync(new HesApplicationDefinition($"Flex {Guid.NewGuid():N}", appType: HesApplicationType.DerFlexibility, category: Categories.Apps));
        var version = (HesApplicationVersion)await harness.Admin.HesApplications[app.Id].Versions.Request().AddAsync(new HesApplicationVersionDefinition(app.Id, app.Name, "1.0.0",
            isLatest: true, releaseDate: DateTimeOffset.UtcNow, trial: new Trial(30, Periods.Days)));
        // Installed on the station with a trial from now to 30 days from today.
        var installation = await harness.Admin.Devices.Selmelix[harness.StationId].Applications.Request().InstallAsync(version,
            new DerFlexibilityAppConfigurationDefinition(trialEndDate: DateTimeOffset.UtcNow.Date.AddDays(30), trialStartDate: DateTimeOffset.UtcNow));
        // The station has taken the app (its installation grain made it Installed); its owner is enrolled.
        await harness.Admin.HesApplicatiosInstallations[installation.Id].Request().SetEnrollmentStateAsync(EnrollmentState.Enrolled);
        await using var portal = await PortalPages.CreateAsync(harness);
        portal.RenderDialogHost();

        // The form lists the installed app by name once it has loaded the station's installations.
        var form = portal.Render<GridConstraint>(p => p.Add(x => x.DeviceId, harness.StationId).Add(x => x.IsOnline, true));
        portal.WaitFor(form, () => Assert.Contains(app.Name, form.Markup));
        var end = DateTime.UtcNow.AddHours(2);
        // The power is typed in watts, as its label says; the control goes with the High priority.
        Assert.Contains("Power (W)", form.Markup);
        // Values are set through the components' change callbacks rather than typed in: 5000 W and
        // the High priority.
        await form.InvokeAsync(() => form.FindComponent<MudNumericField<double>>().Instance.ValueChanged.InvokeAsync(5000));
        await form.InvokeAsync(() => form.FindComponent<MudSelect<ControlPriority>>().Instance.ValueChanged.InvokeAsync(ControlPriority.High));
        // The second date picker and the second time picker set the end, two hours from now.
        await form.InvokeAsync(() => form.FindComponents<MudDatePicker>()[1].Instance.DateChanged.InvokeAsync(end.Date));
        await form.InvokeAsync(() => form.FindComponents<MudTimePicker>()[1].Instance.TimeChanged.InvokeAsync(end.TimeOfDay));
        // The last button on the form is clicked.
        form.FindAll("button").Last().Click();

        // Set inside WaitFor and used after it, so the cancel can be checked against the control
        // that was sent.
        HesApplicationControlRequest sent = null!;
        portal.WaitFor(form, () =>
        {
            // The latest app request sent to the station must carry a control request for this
            // installation with a single parameter of "5000", sent as text.
            sent = Assert.IsType<HesApplicationControlRequest>(Assert.IsType<HesApplicationRequestMessage>(harness.StationRequests.Last(r => r is HesApplicationRequestMessage)).Request);
            Assert.Equal((installation.Id, "5000"), (sent.InstallationId, sent.Control.Parameters!.Single().Value));
        });
        // The station runs the control; the grid lists it with the priority it was sent with, and its cancel goes back through the app that sent it.
        var grid = portal.Render<ControlsGrid>(p => p.Add(x => x.DeviceId, harness.StationId).Add(x => x.IsOnline, true).Add(x => x.IsDigitalTwin, true).Add(x => x.TimeZone, "UTC"));
        // The app's row in the grid shows the High priority.
        portal.WaitFor(grid, () => Assert.Contains("High", grid.FindAll("tbody tr").Single(r => r.TextContent.Contains(app.Name)).TextContent));
        grid.FindAll("button").First(b => b.TextContent.Contains("Cancel")).Click();

        portal.WaitFor(grid, () =>
        {
            // The latest app request must now be the cancel: the same installation, the same
            // control id and the status EventCancelled.
            var cancel = Assert.IsType<HesApplicationControlRequest>(((HesApplicationRequestMessage)harness.StationRequests.Last(r => r is HesApplicationRequestMessage)).Request);
            Assert.Equal((installation.Id, sent.Control.Id, ControlEventStatus.EventCancelled), (cancel.InstallationId, cancel.Control.Id, cancel.Control.Status!.Status));
            // After the cancel the grid no longer lists the app's control.
            Assert.DoesNotContain(app.Name, grid.Markup);
        });
    }

    /// <summary>
    /// 002's providers for the device data the portal reads through the request builders in its own container (historical
    /// data, forecast, energy analytics), as the service registers them.
    /// </summary>
    /// <summary>What the charts hand to the chart script (apexcharts) for drawing.</summary>
    private static BunitJSModuleInterop Charts(PortalPages.Portal portal) => portal.JSInterop.SetupModule(ApexChartsAssets.ModulePath);

    /// <summary>A chart's JSON with a point of non-zero power or energy.</summary>
    private static bool HasPower(string chart) => Regex.IsMatch(chart, "\"y\":-?(0\\.\\d*[1-9]|[1-9])");

    /// <summary>The JSON of each call named <paramref name="identifier"/> the charts made.</summary>
    private static IEnumerable<string> ChartData(BunitJSModuleInterop charts, string identifier)
        => charts.Invocations[identifier].Select(i => string.Join(" ", i.Arguments.OfType<string>())).ToList();

    /// <summary>The reply as the station sends it on the wire, read back as the project's response type.</summary>
    private static ResponseMessage Reply<TResponse>(RequestMessage request, IJsonSerialize result) where TResponse : ResponseMessage
        => WireReply.To<TResponse>(request, result);
}
