using Torrinix.AdminPortal.Models.ConfigurationSubsystem;

namespace Torrinix.AdminPortal.Services.Store
{
    /// <summary>
    /// Stores the original configuration got from the backend.
    /// Can also be used as a cache of already loaded configurations.
    /// When you load a current configuration, all unsaved configurarations
    /// will be discarded
    /// </summary>
    public interface IDeviceConfigurationStore
    {
        /// <summary>
        /// Loading a configuration replaces the stored original and discards unsaved changes, as
        /// the type summary says.
        /// </summary>
        void CacheOrUpdateCurrentConfiguration(IConfig currentConfiguration);

        /// <summary>
        /// Checks if the current configuration has
        /// modifications besides the original one.
        /// </summary>
        /// <param name="compareConfig"></param>
        void CheckIfHasModificationsAndUpdateConfigState(IConfig compareConfig);

        /// <summary>
        /// Drops every unsaved configuration while the originals stay in the store.
        /// </summary>
        void DeleteUnsavedConfigs();

        /// <summary>
        /// Configurations are keyed by their concrete type, so each device holds at most one per
        /// type; the result is null when none is stored.
        /// </summary>
        IConfig? GetOriginalConfiguration(Type configType);

        /// <summary>
        /// The result is null when the type has no unsaved changes.
        /// </summary>
        IConfig? GetUnsavedConfiguration(Type configType);

        /// <summary>
        /// Resets the store of the current device.
        /// Normally used when we change the device detail page.
        /// </summary>
        void ResetConfigurationStore();
    }
}
