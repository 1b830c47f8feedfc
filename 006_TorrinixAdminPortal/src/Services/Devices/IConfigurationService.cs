using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem;
using Torrinix.AdminPortal.Services.Base;

namespace Torrinix.AdminPortal.Services.Devices
{
    /// <summary>
    /// Scoped service that converts between the portal's configuration models and the device
    /// component configurations and sends changes to the device.
    /// </summary>
    public interface IConfigurationService : IScopedService
    {
        /// <summary>
        /// Gets a concrete configuration based on an entity
        /// </summary>
        /// <typeparam name="TIn"></typeparam>
        /// <typeparam name="TOut"></typeparam>
        /// <param name="deviceId"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        TOut GetConfig<TIn, TOut>(Guid deviceId, TIn config) where TOut : class, IConfig;

        /// <summary>
        /// TOut needs a parameterless constructor, so implementations can create an empty result
        /// when the definition holds no component of the given type.
        /// </summary>
        TOut GetConfigForEnergyFlow<TIn, TOut>(IConfigurationDefinition configuration, ConfigurableComponentType type)
            where TIn : ComponentConfiguration
            where TOut : new();

        /// <summary>
        /// Get the configuration from a device
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="isOnline"></param>
        /// <returns></returns>
        Task<IConfigurationDefinition> GetConfigurationsByIdAsync(Guid deviceId, bool isOnline);


        /// <summary>
        /// Get the list of firmwares defined for the device
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        Task<IFirmwareListResponse> GetFirmwareListAsync(Guid deviceId);

        /// <summary>
        /// Updates the configuration for a certain master component
        /// </summary>
        /// <typeparam name="TIn"></typeparam>
        /// <typeparam name="TOut"></typeparam>
        /// <typeparam name="TEdgeDevice"></typeparam>
        /// <param name="deviceId"></param>
        /// <param name="configuration"></param>
        /// <param name="configurableComponentType"></param>
        /// <returns></returns>
        Task<TOut?> SetConfigAsync<TIn, TOut, TEdgeDevice>(Guid deviceId, TIn configuration, ConfigurableComponentType configurableComponentType)
            where TIn : class, IConfig
            where TOut : ComponentConfiguration
            where TEdgeDevice : EdgeDevice;

        /// <summary>
        /// Maps the config subsystem object to the Torrinix Obj
        /// </summary>
        /// <typeparam name="TIn"></typeparam>
        /// <typeparam name="TOut"></typeparam>
        /// <param name="configuration"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        TOut SetConfig<TIn, TOut>(TIn configuration, ConfigurableComponentType type) where TIn : class, IConfig where TOut : ComponentConfiguration;

        /// <summary>
        /// Updates the configurations of master components
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="configs"></param>
        /// <returns></returns>
        Task<IConfigurationDefinition?> SetConfigsAsync(Guid deviceId, List<IComponentConfiguration> configs);

        /// <summary>
        /// Submits a new software to be installed on the device
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="firmware"></param>
        /// <returns></returns>
        Task<IUpdateFirmwareResponse?> UpdateFirmwareAsync(Guid deviceId, IFirmwareInfo firmware);

        /// <summary>
        /// Updates Selmelix Firmware
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="firmware"></param>
        /// <returns></returns>
        Task<Actors.Responses.BooleanResponseMessage?> UpdateSelmelixFirmwareAsync(Guid deviceId, IFirmwareInfo firmware);
    }
}
