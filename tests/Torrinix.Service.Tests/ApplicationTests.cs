/*
 * Drives the HES app store end to end as the administrator against the shared harness station:
 * listing apps and versions, refusing duplicate version numbers, installing, extending, updating
 * and uninstalling, and dependency checks. Every app gets a fresh Guid-based name, and every
 * version is added as the latest with a 30-day trial. Installations are read back through
 * InstallationsAsync, which hides removed ones. Tests undo their installs on the shared station,
 * so later tests find the app uninstalled.
 */
using Torrinix.Actors.Configuration;
using Torrinix.Actors.HesApplications;
using Torrinix.Actors.HesApplications.Configurations;
using Torrinix.Graph;
using Xunit;

namespace Torrinix.Service.Tests;

/// <summary>
/// The app store of a device (006 AppService): the HES applications and their versions as the store lists
/// them, and installing, extending the trial of, updating and uninstalling an app on the connected station, through the
/// request builders and the application, HES application and device controllers, reading and writing the document store.
/// </summary>
[Collection(ServiceTestCollection.Name)]
public class ApplicationTests(ServiceHarness harness) : IAsyncLifetime
{
    private TorrinixGraphClient Client => harness.Admin;

    /// <summary>
    /// xUnit builds a new instance for each test, so the actor seed runs before every test in this
    /// class.
    /// </summary>
    public Task InitializeAsync() => ActorSeed.EnsureAsync(harness);

    public Task DisposeAsync() => Task.CompletedTask;

    /// <summary>
    /// The "N" format gives 32 hex digits without hyphens. Each run therefore adds apps whose names
    /// cannot match apps left in the store by earlier runs.
    /// </summary>
    private Task<HesApplication> AddAppAsync()
        => Client.TorrinixApplication.HesApplications.Request().AddAsync(new HesApplicationDefinition($"App {Guid.NewGuid():N}", appType: HesApplicationType.SolarForecast, category: Categories.Apps));

    /// <summary>
    /// Every version is added with isLatest set. Adding a second one is what moves the latest flag,
    /// as the first test checks. The added value is cast to HesApplicationVersion for the callers.
    /// </summary>
    private async Task<HesApplicationVersion> AddVersionAsync(HesApplication app, string number)
        => (HesApplicationVersion)await Client.HesApplications[app.Id].Versions.Request().AddAsync(new HesApplicationVersionDefinition(app.Id, app.Name, number,
            isLatest: true, releaseDate: DateTimeOffset.UtcNow, trial: new Trial(30, Periods.Days)));

    /// <summary>A trial configuration as AppService.GetNewAppConfigurationDefinition builds one.</summary>
    private static SolarForecastAppConfigurationDefinition NewTrial() => new(null, DateTimeOffset.UtcNow.Date.AddDays(30), DateTimeOffset.UtcNow);

    /// <summary>
    /// Keeps the station's installations whose IsRemoved flag is false or unset. Uninstalled ones
    /// stay listed, with IsInstalled false.
    /// </summary>
    private Task<System.Collections.Immutable.ImmutableHashSet<HesApplicationInstallation>> InstallationsAsync()
        => Client.Devices.Selmelix[harness.StationId].Applications.Request().Where(x => x.IsRemoved != true || x.IsRemoved == null).GetAsync();

    [Fact]
    public async Task The_store_lists_the_apps_not_removed_with_their_latest_and_earlier_versions()
    {
        var app = await AddAppAsync();
        var first = await AddVersionAsync(app, "1.0.0");
        var latest = await AddVersionAsync(app, "1.1.0");
        var removed = await AddAppAsync();
        Assert.True(await Client.HesApplications[removed.Id].Request().RemoveAsync());

        // The removed app was flagged by RemoveAsync above, so the same not-removed filter the
        // store uses must exclude it.
        var apps = await Client.HesApplications.Request().Where(x => x.IsRemoved != true || x.IsRemoved == null).GetAsync();
        Assert.Contains(apps, a => a.Id == app.Id);
        Assert.DoesNotContain(apps, a => a.Id == removed.Id);

        // A new latest version takes the flag from the one before.
        var latestVersions = await Client.HesApplications.Versions.Request().Where(x => x.IsLatest == true).GetAsync();
        Assert.Contains(latestVersions, v => v.Id == latest.Id);
        Assert.DoesNotContain(latestVersions, v => v.Id == first.Id);
        // Only "1.0.0" is expected here, because adding "1.1.0" cleared its latest flag. It still
        // carries the 30-day trial given in AddVersionAsync.
        var earlier = await Client.HesApplications[app.Id].Versions.Request().Where(x => x.IsLatest == false || x.IsLatest == null).GetAsync();
        Assert.Equal([first.Id], earlier.Select(v => v.Id));
        Assert.Equal(30, Assert.Single(earlier).Trial!.Number);
    }

    [Fact]
    public async Task A_version_number_an_app_has_already_is_refused()
    {
        var app = await AddAppAsync();
        await AddVersionAsync(app, "1.0.0");

        // The duplicate is refused with ArgumentException before anything is stored, so the app
        // still has exactly one version.
        await Assert.ThrowsAsync<ArgumentException>(() => AddVersionAsync(app, "1.0.0"));
        Assert.Single(await Client.HesApplications[app.Id].Versions.Request().GetAsync());
    }

    [Fact]
    public async Task An_app_is_installed_its_trial_extended_updated_to_the_latest_version_and_uninstalled()
    {
        var app = await AddAppAsync();
        var version = await AddVersionAsync(app, "1.0.0");
        var devices = Client.Devices.Selmelix[harness.StationId].Applications;

        var installed = await devices.Request().InstallAsync(version, NewTrial());
        Assert.Equal(version.Id, installed.VersionId);
        Assert.True(installed.Configuration.IsInstalled);
        Assert.Contains(await InstallationsAsync(), i => i.Id == installed.Id && i.ApplicationId == app.Id);

        var newEnd = DateTimeOffset.UtcNow.Date.AddDays(60);
        // The record copy changes only TrialEndDate, keeping every other setting of the installed
        // configuration. The new date is checked on the returned value and on a fresh read of the
        // store.
        var extended = await devices.Request().UpdateConfigurationAsync(installed.Id, ((SolarForecastAppConfigurationDefinition)installed.Configuration.Definition) with { TrialEndDate = newEnd });
        Assert.Equal(newEnd, extended.Configuration.Definition!.TrialEndDate);
        Assert.Equal(newEnd, (await InstallationsAsync()).Single(i => i.Id == installed.Id).Configuration.Definition!.TrialEndDate);

        // An update, as the portal makes it: the installed version uninstalled, then the latest one installed.
        var latest = await AddVersionAsync(app, "2.0.0");
        // Uninstalling keeps the installation record and only clears IsInstalled, which is why it
        // is still found below.
        var uninstalled = await devices.Request().UninstallAsync(installed.Id);
        Assert.False(uninstalled.Configuration.IsInstalled);
        // The latest version becomes a new installation with its own Id, carrying the extended end
        // date, while the old record stays uninstalled.
        var updated = await devices.Request().InstallAsync(latest, NewTrial() with { TrialEndDate = newEnd });
        Assert.Equal(latest.Id, updated.VersionId);

        var installations = await InstallationsAsync();
        Assert.False(installations.Single(i => i.Id == installed.Id).Configuration.IsInstalled);
        Assert.True(installations.Single(i => i.Id == updated.Id).Configuration.IsInstalled);

        // Leaves no installed copy of this app on the shared station.
        await devices.Request().UninstallAsync(updated.Id);
        Assert.DoesNotContain(await InstallationsAsync(), i => i.ApplicationId == app.Id && i.Configuration.IsInstalled);
    }

    [Fact]
    public async Task An_app_is_not_installed_twice_nor_before_its_dependencies()
    {
        var dependency = await AddVersionAsync(await AddAppAsync(), "1.0.0");
        var app = await AddAppAsync();
        var version = await AddVersionAsync(app, "1.0.0");
        // Records that the version depends on the dependency version, then reads the edge back.
        Assert.True(await Client.HesApplications.Versions[version.Id].Dependencies.Request().AddAsync(dependency));
        Assert.Equal([dependency.Id], (await Client.HesApplications.Versions[version.Id].Dependencies.Request().GetAsync()).Select(v => v.Id));
        var devices = Client.Devices.Selmelix[harness.StationId].Applications;

        // The store shows what is missing, and the install is refused until it is there.
        Assert.Equal([dependency.Id], (await devices.Request().GetDependenciesAsync(version.Id)).Select(v => v.Id));
        // Installing is refused with RequestException while a dependency is not installed on the
        // station.
        await Assert.ThrowsAsync<RequestException>(() => devices.Request().InstallAsync(version, NewTrial()));

        var installedDependency = await devices.Request().InstallAsync(dependency, NewTrial());
        Assert.Empty(await devices.Request().GetDependenciesAsync(version.Id));
        var installed = await devices.Request().InstallAsync(version, NewTrial());
        // Once both are installed, the dependency reports the version as its dependant.
        Assert.Equal([version.Id], (await devices.Request().GetDependantsAsync(dependency.Id)).Select(v => v.Id));

        // A version already installed on the station cannot be installed again.
        await Assert.ThrowsAsync<RequestException>(() => devices.Request().InstallAsync(version, NewTrial()));

        // The dependant is uninstalled before the dependency it needs.
        await devices.Request().UninstallAsync(installed.Id);
        await devices.Request().UninstallAsync(installedDependency.Id);
    }
}
