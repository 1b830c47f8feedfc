/*
 * Manages the application catalogue and each device's application installations through an
 * authenticated graph client. Results are cached in the data store under keys such as "/allApps",
 * "/allAppsLatestVersion" and "/allInstallations/{deviceId}". Install, uninstall, update and
 * trial-extension calls patch the per-device installation list after the server confirms the
 * change, so later reads see the change without a refetch. Almost every server call is wrapped the
 * same way: a connection exception triggers an authentication retry, the error is published on the
 * event bus, and an empty result or false is returned instead of throwing.
 */
using AutoMapper;

using Torrinix.Actors.Configuration;
using Torrinix.Actors.HesApplications;
using Torrinix.Actors.HesApplications.Configurations;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.Base;
using Torrinix.AdminPortal.Services.DataStore;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Utils.Extensions;
using Torrinix.Client;
using Torrinix.Core;
using Torrinix.Graph;

using Microsoft.Extensions.Configuration;

using System.Linq.Expressions;

namespace Torrinix.AdminPortal.Services.App;

using IConfiguration = Microsoft.Extensions.Configuration.IConfiguration;

/// <summary>
/// The class holds a lock and the data store, and every cache key it builds is either global or
/// scoped by device, application or version id.
/// </summary>
public class AppService : SelmelixService, IAppService, IScopedService, IDisposable
{
    /// <summary>
    /// Has a single slot, so at most one GetAllAppsAsync body runs at a time.
    /// </summary>
    private readonly SemaphoreSlim asyncLock = new(1);
    private readonly IDataStoreService dataStoreService;
    private readonly string publicstorageUrl;

    public AppService(
        IServiceProvider serviceProvider,
        IDataStoreService dataStoreService,
        IConfiguration config)
        : base(serviceProvider)
    {
        this.dataStoreService = dataStoreService;
        // A missing "publicstorage:BaseUrl" setting becomes an empty string rather than null.
        publicstorageUrl = config["publicstorage:BaseUrl"] ?? string.Empty;
    }

    #region IDisposable

    /// <summary>
    /// Makes Dispose idempotent, so a second call does not dispose the semaphore again.
    /// </summary>
    private bool disposed;
    public virtual void Dispose()
    {
        if (disposed)
            return;

        // Free the state
        asyncLock.Dispose();
        disposed = true;

        GC.SuppressFinalize(this);
    }

    #endregion

    /// <summary>
    /// Returns the versions the server reports as dependants of appVersionId on the device. A null
    /// server response and any caught exception both yield an empty sequence.
    /// </summary>
    public async Task<IEnumerable<HesApplicationVersion>> CheckAppDependantsAsync(Guid deviceId, Guid appVersionId)
    {
        try
        {
            var graphClient = await AuthenticateAsync();
            return await graphClient.Devices.Selmelix[deviceId]
                .Applications.Request()
                .GetDependantsAsync(appVersionId)
                .ConfigureAwait(false) ?? Enumerable.Empty<HesApplicationVersion>();
        }
        catch (Exception e)
        {
            if (DeviceExtensions.IsConnectionException(e))
                await AuthenticationService.RetryAuthenticationAsync();
            EventbusService.Publish(new Event.Models.ErrorEvent { Ex = e, SendToAppInsight = true });
            return Enumerable.Empty<HesApplicationVersion>();
        }
    }

    /// <summary>
    /// Mirrors CheckAppDependantsAsync but asks the server for dependencies rather than dependants.
    /// </summary>
    public async Task<IEnumerable<HesApplicationVersion>> CheckAppDependenciesAsync(Guid deviceId, Guid appVersionId)
    {
        try
        {
            var graphClient = await AuthenticateAsync();
            return await graphClient.Devices.Selmelix[deviceId]
                .Applications.Request()
                .GetDependenciesAsync(appVersionId)
                .ConfigureAwait(false) ?? Enumerable.Empty<HesApplicationVersion>();
        }
        catch (Exception e)
        {
            if (DeviceExtensions.IsConnectionException(e))
                await AuthenticationService.RetryAuthenticationAsync();
            EventbusService.Publish(new Event.Models.ErrorEvent { Ex = e, SendToAppInsight = true });
            return Enumerable.Empty<HesApplicationVersion>();
        }
    }

    /// <summary>
    /// Sets a new trial end date on the device's existing installation of the app. Returns true
    /// only if the server echoes back exactly newEnd.
    /// </summary>
    public async Task<bool> ExtendTrialPeriodAsync(Guid deviceId, Models.Application app, DateTimeOffset newEnd)
    {
        if (app.Installation == null)
            return false;

        try
        {
            // On a cache miss, GetAllAppsInstalledAsync fetches the installations from the server,
            // which fills this key so the second lookup can find them.
            if (!dataStoreService.TryGetValue($"/allInstallations/{deviceId}", out List<HesApplicationInstallation>? allDeviceInstallation))
            {
                await GetAllAppsInstalledAsync(deviceId);
                dataStoreService.TryGetValue($"/allInstallations/{deviceId}", out allDeviceInstallation);
            }

            // If the list is still null here, Find throws, and the catch below turns that into
            // false.
            var installation = allDeviceInstallation!.Find(x => x.Id == app.Installation.Id);
            if (installation == default || installation.Configuration.Definition == null) 
                return false;

            // Reuses the stored configuration cast to the app's concrete type, which also forces
            // DerFlexibility to Enrolled, and replaces only TrialEndDate.
            var newConfigurationDefination =
                GetAppConfigurationDefinition(installation.Configuration.Definition, app.AppType) with {
                    TrialEndDate = newEnd
                };

            var graphClient = await AuthenticateAsync();
            var installResult = await graphClient.Devices.Selmelix[deviceId]
                .Applications.Request()
                .UpdateConfigurationAsync(app.Installation.Id, newConfigurationDefination)
                .ConfigureAwait(false);

            // The echoed configuration is compared with newEnd, so a server that accepts the call
            // but keeps a different end date is treated as a failure and the cache is left
            // unchanged.
            if (installResult.Configuration.Definition?.TrialEndDate != newEnd)
                return false;

            // Replaces the old cached entry for this installation id with the server's returned
            // installation.
            UpdateCache(deviceId, installation.Id, installResult, allDeviceInstallation);
            return true;
        }
        catch (Exception e)
        {
            if (DeviceExtensions.IsConnectionException(e))
                await AuthenticationService.RetryAuthenticationAsync();
            EventbusService.Publish(new Event.Models.ErrorEvent { Ex = e, SendToAppInsight = true });
            return false;
        }
    }

    /// <summary>
    /// Builds the sorted catalogue of apps that have a latest version. Serialised by asyncLock
    /// because it is reached both directly and through every installation query.
    /// </summary>
    public async Task<List<Models.Application>> GetAllAppsAsync()
    {
        await asyncLock.WaitAsync();
        try
        {
            var graphClient = await AuthenticateAsync();
            // The raw application list is cached for 30 minutes. The filter excludes only apps
            // whose IsRemoved flag is true.
            var hesApplications = await dataStoreService.GetOrUpdate("/allApps", async () =>
            {
                return await graphClient.HesApplications.Request()
                    .Where(x =>
                        x.IsRemoved != true ||
                        x.IsRemoved == null)
                    .GetAsync();
            }, TimeSpan.FromMinutes(30));

            // Apps with an empty or null name are skipped before mapping. A null server result
            // gives an empty list.
            var allApps = hesApplications != null ? Mapper.Map<IEnumerable<Models.Application>>(hesApplications.Where(x => !string.IsNullOrEmpty(x.Name))).ToList() : [];
            var latestAppVersionDic = await GetAllAppLatestVersionsAsync();
            foreach (var app in allApps)
            {
                if (latestAppVersionDic.TryGetValue(app.Id, out var lastVersion))
                    app.LatestVersion = lastVersion;
                // The icon depends only on a case-insensitive name match. For example, "my
                // torronix app" gets the Torronix icon and any other name gets the Selmelix icon.
                app.Icon = app.Name.Contains("Torronix", StringComparison.OrdinalIgnoreCase) ? AppIcon.TorronixIcon : AppIcon.SelmelixIcon;
            }

            // Apps whose LatestVersion.Id is Guid.Empty are dropped, and the remainder is ordered
            // by name.
            return [.. allApps
                .Where(x => x.LatestVersion.Id != Guid.Empty)
                .OrderBy(x => x.Name)];
        }
        catch (Exception e)
        {
            if (DeviceExtensions.IsConnectionException(e))
                await AuthenticationService.RetryAuthenticationAsync();
            EventbusService.Publish(new Event.Models.ErrorEvent { Ex = e, SendToAppInsight = true });
            return [];
        }
        finally
        {
            asyncLock.Release();
        }
    }

    /// <summary>
    /// Joins one installation per application with the catalogue entry for that application.
    /// Fetching the installations also populates the "/allInstallations/{id}" cache that other
    /// methods read afterwards.
    /// </summary>
    public async Task<List<Models.Application>> GetAllAppsInstalledAsync(Guid id)
    {
        List<Models.Application> appsInstalled = [];
        var hesApplicationInstallations = await GetAllIstallationsFromServerAsync(id);
        var appInstallations = hesApplicationInstallations != null ? Mapper.Map<IEnumerable<AppInstallation>>(hesApplicationInstallations).ToList() : [];
        if (!appInstallations.Any())
            return [];

        // Picks one installation per application: the first one flagged installed, or otherwise
        // the most recent by InstalledDateTime. For example, two removed installations of the same
        // app resolve to the newer one.
        var installationByAppId = appInstallations.GroupBy(x => x.ApplicationId)
            .ToDictionary(x => x.Key, x => x.FirstOrDefault(i => i.IsInstalled) ?? x.OrderByDescending(i => i.InstalledDateTime).First());

        var allApps = (await GetAllAppsAsync())
            .ToDictionary(x => x.Id, x => x);

        // Installations whose application is missing from GetAllAppsAsync (removed, unnamed or
        // without a latest version) are silently left out.
        foreach (var installation in installationByAppId.Values)
        {
            if (allApps.TryGetValue(installation.ApplicationId, out var app))
            {
                app.Installation = installation;
                appsInstalled.Add(app);
            }
        }

        return appsInstalled;
    }

    /// <summary>
    /// Formats each dependency of a version as "name version", e.g. "Foo 1.2". The list is cached
    /// for five minutes. Unlike the other methods, a failure here does not trigger an
    /// authentication retry.
    /// </summary>
    public async Task<List<string>> GetAppDependenciesAsync(Guid versionId)
    {
        try
        {
            var graphClient = await AuthenticateAsync();
            return (await dataStoreService.GetOrUpdate($"/appDependencies/{versionId}", async () => await graphClient.HesApplications.Versions[versionId].Dependencies.Request().GetAsync(), TimeSpan.FromMinutes(5)))
                .Select(x => $"{x.ApplicationName} {x.VersionNumber}").ToList();
        }
        catch (Exception e)
        {
            EventbusService.Publish(new Event.Models.ErrorEvent { Ex = e, SendToAppInsight = true });
            return [];
        }
    }

    /// <summary>
    /// Control providers are installed DerFlexibility apps that are neither installing nor pending,
    /// ordered by name, with the result cached per device for five minutes.
    /// </summary>
    public async Task<IEnumerable<Models.Application>> GetControlProviderAsync(Guid deviceId)
    {
        var appsInstalled = await GetInstalledAppsAsync(deviceId);

        return await dataStoreService.GetOrUpdate($"/controlProvider/{deviceId}", () =>
        {
            var installedControlProviders = appsInstalled.Where(a =>
                a.AppType == HesApplicationType.DerFlexibility && !a.IsInstalling && !a.IsPending)
                .OrderBy(x => x.Name);

            return Task.FromResult(installedControlProviders);
        }, TimeSpan.FromMinutes(5));
    }

    /// <summary>
    /// Returns the app's non-latest versions keyed by id, inserted newest release first. The raw
    /// list is cached for 30 minutes. A duplicate version id makes ToDictionary throw, which the
    /// catch turns into an empty dictionary.
    /// </summary>
    public async Task<Dictionary<Guid, ApplicationVersion>> GetHistoricalVersionsByIdAsync(Guid id)
    {
        try
        {
            var graphClient = await AuthenticateAsync();
            var historicalVersions = await dataStoreService.GetOrUpdate($"/historicalVersions/{id}", async () =>
            {
                return await graphClient.HesApplications[id].Versions.Request()
                    .Where(x => x.IsLatest == false || x.IsLatest == null)
                    .GetAsync();
            }, TimeSpan.FromMinutes(30));

            return (historicalVersions != null ? Mapper.Map<IEnumerable<ApplicationVersion>>(historicalVersions).ToList() : [])
                 .OrderByDescending(version => version.ReleaseDate)
                 .ToDictionary(x => x.Id, x => x);
        }
        catch (Exception e)
        {
            if (DeviceExtensions.IsConnectionException(e))
                await AuthenticationService.RetryAuthenticationAsync();
            EventbusService.Publish(new Event.Models.ErrorEvent { Ex = e, SendToAppInsight = true });
            return [];
        }
    }

    public async Task<IHesApplicationInstallation?> GetInstallationByApplicationNameAsync(Guid deviceId, string appName)
    {
        // This returns only an installed DerFlexibility installation (the state in which it carries controls) whose name
        // matches exactly.
        // The first match in the cached list wins.
        var forecast = (await GetAllIstallationsFromServerAsync(deviceId))
            .Find(x => x.Name == appName &&
                       x.Configuration.Definition?.Type.Equals(HesApplicationType.DerFlexibility) == true &&
                        x.Status == ApplicationStatus.Installed);

        // A failed installation fetch yields an empty list, which also ends here with null.
        if (forecast == default)
            return null;

        return forecast;
    }

    /// <summary>
    /// Keeps the entries whose IsInstalled flag is set; GetUninstalledAppsAsync returns exactly the
    /// complement of the same list.
    /// </summary>
    public async Task<List<Models.Application>> GetInstalledAppsAsync(Guid id)
    {
        return [.. (await GetAllAppsInstalledAsync(id))
            .Where(x => x.IsInstalled)
            .OrderBy(x => x.Name)];
    }

    public async Task<List<Models.Application>> GetUninstalledAppsAsync(Guid id)
    {
        return [.. (await GetAllAppsInstalledAsync(id))
            .Where(x => !x.IsInstalled)
            .OrderBy(x => x.Name)];
    }

    /// <summary>
    /// Installs the app's latest version on the device. The configuration reuses the previous
    /// installation's settings when it still exists, or else a fresh trial.
    /// </summary>
    public async Task<bool> InstallAppAsync(Guid deviceId, Models.Application app)
    {
        try
        {
            var graphClient = await AuthenticateAsync();
            // This must run before the install because it looks up and drops the prior
            // installation from the device list before the new result is added.
            var configuration = await GetInstallConfigAsync(deviceId, app);

            var latestAppVersion = await GetAppLatestVersionAsync(app);
            var result = await graphClient.Devices.Selmelix[deviceId].Applications.Request().InstallAsync(latestAppVersion, configuration).ConfigureAwait(false);
            if (result == null)
                return false;

            // The new installation is cached for only one minute, so the device list expires soon
            // and is refetched from the server.
            dataStoreService.TryAddItemToList($"/allInstallations/{deviceId}", (HesApplicationInstallation)result, expireIn: TimeSpan.FromMinutes(1));
            return true;
        }
        catch (Exception e)
        {
            if (DeviceExtensions.IsConnectionException(e))
                await AuthenticationService.RetryAuthenticationAsync();
            EventbusService.Publish(new Event.Models.ErrorEvent { Ex = e, SendToAppInsight = true });
            return false;
        }
    }

    public void RemoveInstallationsCache(Guid deviceId)
    {
        dataStoreService.Remove($"/allInstallations/{deviceId}");
    }

    /// <summary>
    /// Asks the server to uninstall the app's current installation. The cached device list is
    /// patched only if it is currently present; otherwise the next read fetches it.
    /// </summary>
    public async Task<bool> UninstallAppAsync(Guid deviceId, Models.Application app)
    {
        if (app.Installation == null)
            return false;

        try
        {
            var graphClient = await AuthenticateAsync();
            var result = await graphClient.Devices.Selmelix[deviceId].Applications.Request().UninstallAsync(app.Installation.Id).ConfigureAwait(false);
            if (result == null)
                return false;

            if (dataStoreService.TryGetValue($"/allInstallations/{deviceId}", out List<HesApplicationInstallation>? allDeviceInstallation))
                UpdateCache(deviceId, result.Id, result, allDeviceInstallation);

            return true;
        }
        catch (Exception e)
        {
            if (DeviceExtensions.IsConnectionException(e))
                await AuthenticationService.RetryAuthenticationAsync();
            EventbusService.Publish(new Event.Models.ErrorEvent { Ex = e, SendToAppInsight = true });
            return false;
        }
    }


    /// <summary>
    /// Updates by uninstalling the current installation and then installing the latest version. If
    /// the uninstall succeeds but the install fails, the method returns false and the app is left
    /// uninstalled.
    /// </summary>
    public async Task<bool> UpdateAppAsync(Guid deviceId, Models.Application app)
    {
        if (app.Installation == null)
            return false;

        try
        {
            var graphClient = await AuthenticateAsync();
            var uninstallResult = await graphClient.Devices.Selmelix[deviceId].Applications.Request().UninstallAsync(app.Installation.Id).ConfigureAwait(false);
            if (uninstallResult == null)
                return false;

            var latestAppVersion = await GetAppLatestVersionAsync(app);
            // Starts from a fresh configuration but carries over the old installation's trial
            // start and end, so updating does not restart the trial.
            var configuration = GetNewAppConfigurationDefinition(app) with
            {
                TrialStartDate = app.Installation.TrialStartDateUtc,
                TrialEndDate = app.Installation.TrialEndDateUtc
            };
            var installResult = await graphClient.Devices.Selmelix[deviceId].Applications.Request().InstallAsync(latestAppVersion, configuration).ConfigureAwait(false);
            if (installResult == null)
                return false;

            if (dataStoreService.TryGetValue($"/allInstallations/{deviceId}", out List<HesApplicationInstallation>? allDeviceInstallation))
                UpdateCache(deviceId, app.Installation.Id, installResult, allDeviceInstallation);

            return true;
        }
        catch (Exception e)
        {
            if (DeviceExtensions.IsConnectionException(e))
                await AuthenticationService.RetryAuthenticationAsync();
            EventbusService.Publish(new Event.Models.ErrorEvent { Ex = e, SendToAppInsight = true });
            return false;
        }
    }

    /// <summary>
    /// Casts a stored configuration to the concrete record for appType. Any type not matched
    /// explicitly falls through to the solar forecast cast, and a definition of a different
    /// concrete type throws InvalidCastException.
    /// </summary>
    private static ApplicationConfigurationDefinition GetAppConfigurationDefinition(
        IApplicationConfigurationDefinition applicationConfigurationDefinition, HesApplicationType appType) => appType switch
        {
            HesApplicationType.LoadForecast => (LoadForecastAppConfigurationDefinition)applicationConfigurationDefinition,
            HesApplicationType.DerFlexibility => (DerFlexibilityAppConfigurationDefinition)applicationConfigurationDefinition with
            {
                EnrollmentState = EnrollmentState.Enrolled,
            },
            HesApplicationType.EvAvailabilityForecast => (EvAvailabilityForecastAppConfigurationDefinition)applicationConfigurationDefinition,
            HesApplicationType.SolarForecast or _ => (SolarForecastAppConfigurationDefinition)applicationConfigurationDefinition,
        };

    /// <summary>
    /// Builds a first-time configuration for the app type with the non-trial fields left null.
    /// Trial end is derived from the end of the local current day converted to UTC, and trial start
    /// from the current UTC time, each passed through the app's latest version.
    /// </summary>
    private static ApplicationConfigurationDefinition GetNewAppConfigurationDefinition(Models.Application app) => app.AppType switch
    {
        HesApplicationType.LoadForecast => new LoadForecastAppConfigurationDefinition(
            null,
            app.LatestVersion.TrialEndTime(DateTimeOffset.Now.EndOfDay().ToUniversalTime()),
            app.LatestVersion.TrialStartTime(DateTimeOffset.UtcNow)),
        HesApplicationType.DerFlexibility => new DerFlexibilityAppConfigurationDefinition(
            EnrollmentState.Enrolled,
            null,
            null,
            null,
            app.LatestVersion.TrialEndTime(DateTimeOffset.Now.EndOfDay().ToUniversalTime()),
            app.LatestVersion.TrialStartTime(DateTimeOffset.UtcNow)
            ),
        HesApplicationType.EvAvailabilityForecast => new EvAvailabilityForecastAppConfigurationDefinition(
            null,
            app.LatestVersion.TrialEndTime(DateTimeOffset.Now.EndOfDay().ToUniversalTime()),
            app.LatestVersion.TrialStartTime(DateTimeOffset.UtcNow)),
        HesApplicationType.SolarForecast or _ => new SolarForecastAppConfigurationDefinition(
            null,
            app.LatestVersion.TrialEndTime(DateTimeOffset.Now.EndOfDay().ToUniversalTime()),
            app.LatestVersion.TrialStartTime(DateTimeOffset.UtcNow)),
    };

    /// <summary>
    /// Maps the versions flagged as latest (cached 30 minutes) to a dictionary keyed by application
    /// id. If several versions of one app are flagged, the first one returned wins.
    /// </summary>
    private async Task<Dictionary<Guid, ApplicationVersion>> GetAllAppLatestVersionsAsync()
    {
        try
        {
            var graphClient = await AuthenticateAsync();
            var latestAppVersions = await dataStoreService.GetOrUpdate("/allAppsLatestVersion", async () =>
            {
                return await graphClient.HesApplications.Versions.Request().Where(x => x.IsLatest == true).GetAsync();
            }, TimeSpan.FromMinutes(30));

            return (latestAppVersions != null ? Mapper.Map<IEnumerable<ApplicationVersion>>(latestAppVersions).ToList() : [])
                 .GroupBy(x => x.ApplicationId)
                 .ToDictionary(x => x.Key, x => x.First());
        }
        catch (Exception e)
        {
            if (DeviceExtensions.IsConnectionException(e))
                await AuthenticationService.RetryAuthenticationAsync();
            EventbusService.Publish(new Event.Models.ErrorEvent { Ex = e, SendToAppInsight = true });
            return [];
        }
    }

    /// <summary>
    /// Fetches the device's installations not flagged removed and caches them as a list for five
    /// minutes under the key that ExtendTrialPeriodAsync, UninstallAppAsync and UpdateAppAsync read
    /// directly.
    /// </summary>
    private async Task<List<HesApplicationInstallation>> GetAllIstallationsFromServerAsync(Guid deviceId)
    {
        try
        {
            var graphClient = await AuthenticateAsync();

            var installations = await dataStoreService.GetOrUpdate($"/allInstallations/{deviceId}", async () =>
            {
                var values = await graphClient.Devices.Selmelix[deviceId].Applications.Request()
                             .Where(x => x.IsRemoved != true || x.IsRemoved == null)
                             .GetAsync().ConfigureAwait(false);
                return values.ToList();
            }, TimeSpan.FromMinutes(5));

            return installations;
        }
        catch (Exception e)
        {
            if (DeviceExtensions.IsConnectionException(e))
                await AuthenticationService.RetryAuthenticationAsync();
            EventbusService.Publish(new Event.Models.ErrorEvent { Ex = e, SendToAppInsight = true });
            return [];
        }
    }

    /// <summary>
    /// Resolves the raw version object matching app.LatestVersion.Id, first from the cache and
    /// otherwise by refreshing it through GetAllAppLatestVersionsAsync.
    /// </summary>
    private async Task<HesApplicationVersion> GetAppLatestVersionAsync(Models.Application app)
    {
        HesApplicationVersion? appLatestVersion = null;
        if (dataStoreService.TryGetValue("/allAppsLatestVersion", out IEnumerable<HesApplicationVersion>? latestVersions))
            appLatestVersion = latestVersions.FirstOrDefault(x => x.Id == app.LatestVersion.Id);
        if (appLatestVersion != null)
            return appLatestVersion;

        await GetAllAppLatestVersionsAsync();
        dataStoreService.TryGetValue("/allAppsLatestVersion", out latestVersions);
        // First throws if the version is still absent after the refresh; every caller catches that
        // and returns false.
        return latestVersions!.First(x => x.Id == app.LatestVersion.Id);
    }

    /// <summary>
    /// Chooses the configuration for an install. Apps with no installation, or whose installation
    /// is not found or has no definition, get a new trial configuration.
    /// </summary>
    private async Task<ApplicationConfigurationDefinition> GetInstallConfigAsync(Guid deviceId, Models.Application app)
    {
        if (app.Installation == null)
            return GetNewAppConfigurationDefinition(app);

        if (!dataStoreService.TryGetValue($"/allInstallations/{deviceId}", out List<HesApplicationInstallation>? allDeviceInstallation))
        {
            await GetAllAppsInstalledAsync(deviceId);
            dataStoreService.TryGetValue($"/allInstallations/{deviceId}", out allDeviceInstallation);
        }

        HesApplicationInstallation installation = allDeviceInstallation!.Find(x => x.Id == app.Installation.Id);
        if (installation == default || installation.Configuration.Definition == null)
            return GetNewAppConfigurationDefinition(app);

        var appInstallation = GetAppConfigurationDefinition(installation.Configuration.Definition, app.AppType);
        // The prior installation is dropped from the device list so that InstallAppAsync's new
        // entry is not listed alongside it.
        allDeviceInstallation.Remove(installation);
        // The old configuration is kept only if its trial ends more than one day from now. For
        // example, a trial ending in 12 hours has its end recomputed from the latest version
        // relative to the current time.
        return appInstallation.TrialEndDate > DateTimeOffset.UtcNow.AddDays(1) ? appInstallation : appInstallation with { TrialEndDate = app.LatestVersion.TrialEndTime(DateTimeOffset.Now) };
    }

    /// <summary>
    /// Removing by installationId first keeps at most one cached entry per installation id before
    /// the replacement is added with a five-minute expiry.
    /// </summary>
    private void UpdateCache(Guid deviceId, Guid installationId, IHesApplicationInstallation installation, List<HesApplicationInstallation> allDeviceInstallation)
    {
        allDeviceInstallation.RemoveAll(x => x.Id == installationId);
        dataStoreService.TryAddItemToList($"/allInstallations/{deviceId}", (HesApplicationInstallation)installation, expireIn: TimeSpan.FromMinutes(5));
    }
}
