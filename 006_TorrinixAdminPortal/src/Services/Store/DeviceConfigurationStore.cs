/*
 * Keeps, per concrete config type, a deep-copied snapshot of the configuration as last loaded and
 * a deep copy of any edited version that differs from it. CacheOrUpdateCurrentConfiguration
 * records the baseline, and CheckIfHasModificationsAndUpdateConfigState compares an edited config
 * against that baseline. When they differ, it marks the config ConfiguredNotSaved and stores a
 * copy; when they match, it resets the state and drops the unsaved copy. Both maps are concurrent
 * and keyed by GetType(), so there is one entry per config class.
 */
using Torrinix.AdminPortal.Models.ConfigurationSubsystem;
using Torrinix.AdminPortal.Utils.Extensions;
using System;
using System.Collections.Concurrent;

namespace Torrinix.AdminPortal.Services.Store;

public class DeviceConfigurationStore : IDeviceConfigurationStore
{
    private readonly ConcurrentDictionary<Type, IConfig> originalConfigurations = new();

    private readonly ConcurrentDictionary<Type, IConfig> unsavedConfigurations = new();

    public void CacheOrUpdateCurrentConfiguration(IConfig currentConfiguration)
    {
        // Copying detaches the baseline from the live object, so later edits to
        // currentConfiguration do not change what comparisons run against. A null copy leaves any
        // earlier baseline in place.
        var copyOfCurrentConfig = currentConfiguration.DeepCopy(currentConfiguration.GetType());

        if (copyOfCurrentConfig != null) originalConfigurations[currentConfiguration.GetType()] = (IConfig)copyOfCurrentConfig;
    }

    public void CheckIfHasModificationsAndUpdateConfigState(IConfig compareConfig)
    {
        var type = compareConfig.GetType();

        originalConfigurations.TryGetValue(type, out var originalConfig);

        if (!compareConfig.Equals(originalConfig))
        {
            compareConfig.ConfigState = ConfigState.ConfiguredNotSaved;
            UpdateUnsavedConfig(compareConfig);
        }
        else
        {
            compareConfig.ResetConfigState();
            ClearUnsavedConfig(compareConfig);
        }
    }

    public void DeleteUnsavedConfigs()
    {
        unsavedConfigurations.Clear();
    }

    public IConfig? GetOriginalConfiguration(Type configType)
    {
        originalConfigurations.TryGetValue(configType, out var configuration);

        return configuration;
    }

    public IConfig? GetUnsavedConfiguration(Type configType)
    {
        unsavedConfigurations.TryGetValue(configType, out var configuration);

        return configuration;
    }

    public void ResetConfigurationStore()
    {
        originalConfigurations.Clear();
        unsavedConfigurations.Clear();
    }

    private void ClearUnsavedConfig(IConfig config)
    {
        var type = config.GetType();

        unsavedConfigurations.TryRemove(type, out _);
    }

    private void UpdateUnsavedConfig(IConfig config)
    {
        var type = config.GetType();
        var copyOfUnsavedConfig = config.DeepCopy(type);

        if (copyOfUnsavedConfig != null) unsavedConfigurations[type] = (IConfig)copyOfUnsavedConfig;
    }
}
