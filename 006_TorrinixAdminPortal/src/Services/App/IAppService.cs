using Torrinix.Actors.HesApplications;
using Torrinix.AdminPortal.Services.Base;
using Torrinix.AdminPortal.Models;

namespace Torrinix.AdminPortal.Services.App
{
    /// <summary>
    /// Scoped service for the applications offered to a device and installed on it; installations
    /// are cached per device.
    /// </summary>
    public interface IAppService : IScopedService
    {
        /// <summary>
        /// Get all Apps
        /// </summary>
        /// <returns></returns>
        Task<List<Models.Application>> GetAllAppsAsync();

        /// <summary>
        /// Get all installed applications
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Task<List<Models.Application>> GetInstalledAppsAsync(Guid id);

        /// <summary>
        /// Gets all uninstalled applications
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns></returns>
        Task<List<Models.Application>> GetUninstalledAppsAsync(Guid id);

        /// <summary>
        /// Install App
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="app"></param>
        /// <returns></returns>
        Task<bool> InstallAppAsync(Guid deviceId, Models.Application app);

        /// <summary>
        /// Gets all control Apps installed on device
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        Task<IEnumerable<Models.Application>> GetControlProviderAsync(Guid deviceId);


        /// <summary>
        /// Gets installation info based on application name
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="appName"></param>
        /// <returns></returns>
        Task<IHesApplicationInstallation?> GetInstallationByApplicationNameAsync(Guid deviceId, string appName);

        /// <summary>
        /// Extend Trial Period
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="app"></param>
        /// <param name="newEnd"></param>
        /// <returns></returns>
        Task<bool> ExtendTrialPeriodAsync(Guid deviceId, Models.Application app, DateTimeOffset newEnd);

        /// <summary>
        /// Uninstall App
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="app"></param>
        /// <returns></returns>
        Task<bool> UninstallAppAsync(Guid deviceId, Models.Application app);

        /// <summary>
        /// Update App
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="app"></param>
        /// <returns></returns>
        Task<bool> UpdateAppAsync(Guid deviceId, Models.Application app);

        /// <summary>
        /// Gets the App dependencies
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="appVersionId"></param>
        /// <returns></returns>
        Task<IEnumerable<HesApplicationVersion>> CheckAppDependenciesAsync(Guid deviceId, Guid appVersionId);

        /// <summary>
        /// Gets the App dependants
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="appVersionId"></param>
        /// <returns></returns>
        Task<IEnumerable<HesApplicationVersion>> CheckAppDependantsAsync(Guid deviceId, Guid appVersionId);

        /// <summary>
        /// Gets versions of apps by their ids
        /// </summary>
        /// <param name="id"></param>
        /// <returns>A dictionary with Id of application as key and ApplicationVersion object as value</returns>
        Task<Dictionary<Guid, ApplicationVersion>> GetHistoricalVersionsByIdAsync(Guid id);

        /// <summary>
        /// Gets the versions of the specified application version that depends on
        /// </summary>
        /// <param name="versionId"></param>
        /// <returns></returns>
        Task<List<string>> GetAppDependenciesAsync(Guid versionId);

        /// <summary>
        /// Removes installations from cache
        /// </summary>
        /// <param name="deviceId"></param>
        void RemoveInstallationsCache(Guid deviceId);
    }
}
