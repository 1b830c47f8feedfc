/*
 * Drives one control end to end through the administrator's client. The test creates an app with
 * one latest version and installs it on the harness station. It then clears the station's record,
 * sends a control to the installation, and checks both the status that comes back and the request
 * the station saw. The xUnit lifetime seeds the shared actors before the test and resets the
 * station afterwards, so later tests in the same collection start with no recorded requests or
 * custom answers.
 */
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.Actors.HesApplications;
using Torrinix.Actors.HesApplications.Configurations;
using Torrinix.Actors.HesApplications.Requests;
using Torrinix.Graph;
using Xunit;

namespace Torrinix.Service.Tests;

/// <summary>
/// The controller's grid constraint (006 DeviceService.SendControlAsync): a control sent to an app installation
/// goes on from the installation to the station it is installed on, which takes it, and the station's control status comes back.
/// </summary>
[Collection(ServiceTestCollection.Name)]
public class HesApplicationControlTests(ServiceHarness harness) : IAsyncLifetime
{
    private TorrinixGraphClient Client => harness.Admin;

    public Task InitializeAsync() => ActorSeed.EnsureAsync(harness);

    public Task DisposeAsync()
    {
        harness.ResetStation();
        return Task.CompletedTask;
    }

    [Fact]
    public async Task A_control_sent_to_an_installation_reaches_its_station_and_returns_the_station_status()
    {
        var app = await Client.TorrinixApplication.HesApplications.Request().AddAsync(new HesApplicationDefinition($"App {Guid.NewGuid():N}", appType: HesApplicationType.SolarForecast, category: Categories.Apps));
        var version = (HesApplicationVersion)await Client.HesApplications[app.Id].Versions.Request().AddAsync(new HesApplicationVersionDefinition(app.Id, app.Name, "1.0.0",
            isLatest: true, releaseDate: DateTimeOffset.UtcNow, trial: new Trial(30, Periods.Days)));
        var installation = await Client.Devices.Selmelix[harness.StationId].Applications.Request().InstallAsync(version,
            new SolarForecastAppConfigurationDefinition(null, DateTimeOffset.UtcNow.Date.AddDays(30), DateTimeOffset.UtcNow));
        var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        // Clearing here drops the install request recorded a moment ago, so LastStationRequest
        // below can only find the control's own message.
        harness.ResetStation();

        var status = await Client.HesApplicatiosInstallations[installation.Id].Request().SendControlAsync(
            new Control(now, "TorrinixCli", now.ToString(), 1, interval: new Interval(3600, now)));

        // The control id is the current Unix time as text, so a matching ControlId shows that the
        // station answered this very control.
        Assert.Equal((now.ToString(), ControlEventStatus.EventReceived), (status!.ControlId, status.Status));
        Assert.Equal(installation.Id, Assert.IsType<HesApplicationControlRequest>(harness.LastStationRequest<HesApplicationRequestMessage>().Request).InstallationId);
    }
}
