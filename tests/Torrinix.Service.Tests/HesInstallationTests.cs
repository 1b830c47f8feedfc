/*
 * Follows installations from the install request to their stored status: once with the station
 * taking the install, and once with it refusing. A private helper creates a fresh app and version
 * and installs it on the harness station. Each test then reads the installation's stored status,
 * tries to set its enrollment state and, when installed, sends it a control. The station's answer
 * is shared harness state: ResetStation restores the default answer and StationAnswer replaces it.
 * That is why DisposeAsync resets the station for the next test.
 */
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.HesApplications;
using Torrinix.Actors.HesApplications.Configurations;
using Torrinix.Actors.Responses;
using Torrinix.Graph;
using Torrinix.Messaging;
using Xunit;

namespace Torrinix.Service.Tests;

/// <summary>
/// An app installation's way from the install request to an enrolled flexibility app that takes controls:
/// the device's controller stores the installation PendingInstall and resets its grain (stubs/GraphService ActorGrains),
/// which hands it to the station; once the station has taken it, it is Installed, and its enrollment state is set by the
/// installation's grain.
/// </summary>
[Collection(ServiceTestCollection.Name)]
public class HesInstallationTests(ServiceHarness harness) : IAsyncLifetime
{
    private TorrinixGraphClient Client => harness.Admin;

    public Task InitializeAsync() => ActorSeed.EnsureAsync(harness);

    public Task DisposeAsync()
    {
        harness.ResetStation();
        return Task.CompletedTask;
    }

    /// <summary>
    /// Every call makes a new app named with a fresh Guid, so repeated runs against the same store
    /// never clash on names; the version is marked latest with a thirty-day trial.
    /// </summary>
    private async Task<IHesApplicationInstallation> InstallAsync(HesApplicationType type, IApplicationConfigurationDefinition definition)
    {
        var app = await Client.TorrinixApplication.HesApplications.Request().AddAsync(new HesApplicationDefinition($"App {Guid.NewGuid():N}", appType: type, category: Categories.Apps));
        var version = (HesApplicationVersion)await Client.HesApplications[app.Id].Versions.Request().AddAsync(new HesApplicationVersionDefinition(app.Id, app.Name, "1.0.0",
            isLatest: true, releaseDate: DateTimeOffset.UtcNow, trial: new Trial(30, Periods.Days)));
        return await Client.Devices.Selmelix[harness.StationId].Applications.Request().InstallAsync(version, definition);
    }

    [Fact]
    public async Task An_installed_flexibility_app_the_station_took_is_enrolled_and_takes_a_control()
    {
        // Resetting first leaves StationRequests holding only this test's install message, which
        // Assert.Single below requires.
        harness.ResetStation();
        var installation = await InstallAsync(HesApplicationType.DerFlexibility,
            new DerFlexibilityAppConfigurationDefinition(trialEndDate: DateTimeOffset.UtcNow.Date.AddDays(30), trialStartDate: DateTimeOffset.UtcNow));

        // The install message carries the installation's configuration, whose Id must equal the
        // installation's Id.
        Assert.Equal(installation.Id, Assert.Single(harness.StationRequests.OfType<AddHesAppInstallationRequestMessage>()).Request.Configuration.Id);
        Assert.Equal(ApplicationStatus.Installed, (await Client.HesApplicatiosInstallations[installation.Id].Request().GetAsync())!.Status);

        // The state is checked twice, once in the object this call returns and once read back from
        // the store, so a change held only in the response would fail.
        var enrolled = await Client.HesApplicatiosInstallations[installation.Id].Request().SetEnrollmentStateAsync(EnrollmentState.Enrolled);
        Assert.Equal(EnrollmentState.Enrolled, ((DerFlexibilityAppConfigurationDefinition)enrolled.Configuration.Definition!).EnrollmentState);
        var stored = await Client.HesApplicatiosInstallations[installation.Id].Request().GetAsync();
        Assert.Equal(EnrollmentState.Enrolled, ((DerFlexibilityAppConfigurationDefinition)stored!.Configuration.Definition!).EnrollmentState);

        var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        var status = await Client.HesApplicatiosInstallations[installation.Id].Request().SendControlAsync(new Control(now, "TorrinixCli", now.ToString(), 1, interval: new Interval(3600, now)));
        Assert.Equal(ControlEventStatus.EventReceived, status!.Status);
    }

    [Fact]
    public async Task An_installation_the_station_did_not_take_stays_pending_and_is_not_enrolled()
    {
        // Every station request is answered with a false BooleanResponseMessage, which leaves the
        // installation PendingInstall as asserted below.
        harness.StationAnswer = request => ValueTask.FromResult<ResponseMessage>(new BooleanResponseMessage(request, false));
        var installation = await InstallAsync(HesApplicationType.DerFlexibility,
            new DerFlexibilityAppConfigurationDefinition(trialEndDate: DateTimeOffset.UtcNow.Date.AddDays(30), trialStartDate: DateTimeOffset.UtcNow));

        Assert.Equal(ApplicationStatus.PendingInstall, (await Client.HesApplicatiosInstallations[installation.Id].Request().GetAsync())!.Status);
        // Enrollment needs an installed app, so it is refused with a message containing "not
        // installed"; the exception type is not pinned, hence ThrowsAnyAsync.
        var refused = await Assert.ThrowsAnyAsync<Exception>(() => Client.HesApplicatiosInstallations[installation.Id].Request().SetEnrollmentStateAsync(EnrollmentState.Enrolled));
        Assert.Contains("not installed", refused.Message);
    }
}
