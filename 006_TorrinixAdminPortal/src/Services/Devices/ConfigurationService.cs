/*
 * Reads and writes a Selmelix device's component configurations through an authenticated graph
 * client. Each device's configuration definition is cached in the data store for ten minutes under
 * one key per device. GetConfigurationsByIdAsync drops a cached definition that holds unsynced
 * components when the device is online, then reuses or refetches it and copies it to AppStorage.
 * SetConfigAsync finds or creates the edge device of the right type, makes its id the
 * configuration id, maps the portal model with AutoMapper and sends it through SetConfigsAsync,
 * which overwrites the cache with the response. Each network call re-authenticates and stores the
 * client in the shared graphClient field, which DisposeAsync releases along with the lock.
 */
using System.Collections.Immutable;
using AutoMapper;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices;
using Torrinix.Actors.Devices.AutomaticTransferSwitches;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.EnergyStorageSystem;
using Torrinix.Actors.Devices.Home;
using Torrinix.Actors.Devices.HomeEnergyMonitor;
using Torrinix.Actors.Devices.SolarPanels;
using Torrinix.Actors.Devices.Transformer;
using Torrinix.Actors.Devices.UninterruptiblePowerSupplies;
using Torrinix.Actors.Responses;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem;
using Torrinix.AdminPortal.Services.Base;
using Torrinix.AdminPortal.Services.DataStore;
using Torrinix.AdminPortal.Services.Event;
using Torrinix.AdminPortal.Services.Event.Models;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.Graph;
using Microsoft.Extensions.DependencyInjection;
using SelmelixDevice = Torrinix.Actors.Devices.Selmelix.Edges.Device;

namespace Torrinix.AdminPortal.Services.Devices
{
    internal sealed class ConfigurationService : SelmelixService, IConfigurationService, IAsyncDisposable
    {
        /// <summary>
        /// Single-slot semaphore; within this class it is only disposed, in DisposeAsync.
        /// </summary>
        private readonly SemaphoreSlim asyncLock = new(1);

        private readonly IDataStoreService dataStoreService;
        private readonly IEventbusService eventbusService;
        /// <summary>
        /// Set on the first DisposeAsync call so that later calls return early and the semaphore is
        /// not disposed twice.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Replaced by every authenticated call, so only the most recently obtained client is
        /// disposed.
        /// </summary>
        private TorrinixGraphClient graphClient;

        public ConfigurationService(IServiceProvider serviceProvider, IDataStoreService dataStoreService)
            : base(serviceProvider)
        {
            this.dataStoreService = dataStoreService;
            // Resolved from the provider rather than injected, unlike the data store service.
            eventbusService = serviceProvider.GetRequiredService<IEventbusService>();
        }

        public async ValueTask DisposeAsync()
        {
            if (disposed)
            {
                return;
            }

            disposed = true;

            // The client is null if no call ever authenticated, or it may not implement
            // IAsyncDisposable; either way the null-conditional falls back to an already completed
            // ValueTask.
            await ((graphClient as IAsyncDisposable)?.DisposeAsync() ?? ValueTask.CompletedTask);

            asyncLock.Dispose();
        }

        /// <summary>
        /// The result depends only on config; deviceId plays no part in the mapping.
        /// </summary>
        public TOut GetConfig<TIn, TOut>(Guid deviceId, TIn config)
            where TOut : class, IConfig
        {
            return Mapper.Map<TIn, TOut>(config);
        }

        /// <summary>
        /// The device's component configuration of type TIn mapped to TOut, or a new TOut when the
        /// device has none.
        /// </summary>
        public TOut GetConfigForEnergyFlow<TIn, TOut>(IConfigurationDefinition configuration, ConfigurableComponentType type)
            where TIn : ComponentConfiguration
            where TOut : new()
        {
            // A null configuration leaves component null, so a fresh TOut is returned. Only the
            // first component of type TIn is mapped; any others are ignored.
            var component = configuration?.Components.OfType<TIn>().FirstOrDefault();
            return component is null ? new TOut() : Mapper.Map<TIn, TOut>(component);
        }

        /// <summary>
        /// The portal's edited configuration mapped to the SDK's component configuration.
        /// </summary>
        public TOut SetConfig<TIn, TOut>(TIn configuration, ConfigurableComponentType type)
            where TIn : class, IConfig
            where TOut : ComponentConfiguration
        {
            return Mapper.Map<TIn, TOut>(configuration);
        }

        /// <summary>
        /// Saves one edited configuration: the id of the device's edge device of type TEdgeDevice (created
        /// when missing) becomes the configuration's id, the configuration is mapped and sent. Null when
        /// the edge device or the save failed.
        /// </summary>
        public async Task<TOut?> SetConfigAsync<TIn, TOut, TEdgeDevice>(Guid deviceId, TIn configuration, ConfigurableComponentType configurableComponentType)
            where TIn : class, IConfig
            where TOut : ComponentConfiguration
            where TEdgeDevice : EdgeDevice
        {
            // Null when the lookup or creation threw, or when no edge device exists and the type
            // has no creation case.
            var id = await GetOrGenerateConfigIdAsync<TEdgeDevice>(deviceId, configurableComponentType);
            if (id is null)
            {
                return null;
            }

            // Set before mapping so the mapper sees the edge device's id.
            configuration.Id = id.Value;
            var config = SetConfig<TIn, TOut>(configuration, configurableComponentType);
            // A single-item batch; a null result means SetConfigsAsync caught an error.
            var result = await SetConfigsAsync(deviceId, new List<IComponentConfiguration> { config });
            return result is null ? null : config;
        }

        public async Task<IConfigurationDefinition> GetConfigurationsByIdAsync(Guid deviceId, bool isOnline)
        {
            // Runs outside the try, so authentication failures reach the caller instead of
            // becoming a null result.
            graphClient = await AuthenticateAsync();

            try
            {
                // All three conditions must hold. For example, a cached definition with one
                // component whose IsSynced is false, read while isOnline is true, gets evicted so
                // GetOrUpdate refetches it. When offline, the stale copy is served.
                if (dataStoreService.TryGetValue(ConfigsCacheKey(deviceId), out ConfigurationDefinition definition) &&
                    definition.Components.Any(c => c.IsSynced == false) && isOnline)
                {
                    // Checks the same entry again, this time read as IConfigurationDefinition,
                    // before removing it.
                    RemoveCacheForNotSync(deviceId);
                }

                // Returns the cached value if present; otherwise it runs the fetch and stores the
                // result for ten minutes. The fetch cannot be cancelled because it passes
                // CancellationToken.None.
                var data = await dataStoreService.GetOrUpdate<IConfigurationDefinition>(
                    ConfigsCacheKey(deviceId),
                    async () => await graphClient.Devices.Selmelix[deviceId].Request()
                        .GetConfigurationAsync(CancellationToken.None).ConfigureAwait(false),
                    TimeSpan.FromMinutes(10));

                if (data != null)
                {
                    // AppStorage keeps its previous configs when the fetch returns null.
                    AppStorage.CurrentConfigs = data;
                }

                return data;
            }
            catch (Exception ex)
            {
                // Re-authentication only prepares later calls; this call still returns null, so
                // the caller has to retry.
                if (ex.IsConnectionException())
                {
                    await AuthenticationService.RetryAuthenticationAsync();
                }

                // These errors are flagged for App Insights, unlike the ones from the firmware
                // list and the id lookup.
                eventbusService.Publish(new ErrorEvent
                    { Ex = ex, SendToAppInsight = true});

                return null;
            }
        }

        public async Task<IFirmwareListResponse> GetFirmwareListAsync(Guid deviceId)
        {
            try
            {
                // Authentication sits inside the try here, so its failures also produce the empty
                // list.
                graphClient = await AuthenticateAsync();
                var response = new FirmwareListRequest();

                return (await graphClient.TorrinixApplication.Devices.Request().GetFirmwareListAsync(response)
                    .ConfigureAwait(false)).Result;
            }
            catch (Exception exception)
            {
                if (exception.IsConnectionException())
                {
                    await AuthenticationService.RetryAuthenticationAsync();
                }

                EventbusService.Publish(new ErrorEvent
                {
                    Ex = exception
                });

                // An empty list instead of null, so callers can enumerate the result without a
                // null check.
                return new FirmwareListResponse(Array.Empty<FirmwareInfo>());
            }
        }

        public async Task<IConfigurationDefinition> SetConfigsAsync(Guid deviceId, List<IComponentConfiguration> configs)
        {
            graphClient = await AuthenticateAsync();

            try
            {
                // All configs go to the device in a single grain call.
                var responseConfig = await graphClient.Devices.Selmelix[deviceId].Request()
                    .SetConfigurationGrainAsync(configs)
                    .ConfigureAwait(false);

                // Replaces whatever is cached with the device's response, resets the ten-minute
                // lifetime and returns the stored definition.
                return dataStoreService.Update(
                    ConfigsCacheKey(deviceId),
                    () => responseConfig,
                    TimeSpan.FromMinutes(10));
            }
            catch (Exception exception)
            {
                if (exception.IsConnectionException())
                {
                    await AuthenticationService.RetryAuthenticationAsync();
                }

                eventbusService.Publish(new ErrorEvent()
                {
                    Ex = exception, SendToAppInsight = true
                });

                // Null tells SetConfigAsync that the save failed.
                return null;
            }
        }

        /// <summary>
        /// Has no try/catch: authentication or send failures propagate to the caller.
        /// </summary>
        public async Task<BooleanResponseMessage> UpdateSelmelixFirmwareAsync(Guid deviceId, IFirmwareInfo firmware)
        {
            graphClient = await AuthenticateAsync();

            // The firmware URI must be absolute. Both timestamp arguments use local time, while
            // the final argument is the current UTC time in Unix seconds.
            var request =
                new Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.UpdateFirmwareRequest(
                    new Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Firmware(firmware.FirmwareUri.AbsoluteUri,
                        DateTimeOffset.Now, DateTimeOffset.Now, "Fake Signature", "Fake Certificate"),
                    DateTimeOffset.UtcNow.ToUnixTimeSeconds());

            return await graphClient.Devices.Selmelix[deviceId].Request().SelmelixUpdateFirmwareRequestAsync(request)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Builds the same request as UpdateSelmelixFirmwareAsync but sends it through
        /// UpdateFirmwareRequestAsync, which returns the OCPP response instead of a boolean
        /// message; errors also propagate.
        /// </summary>
        public async Task<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.IUpdateFirmwareResponse>
            UpdateFirmwareAsync(Guid deviceId, IFirmwareInfo firmware)
        {
            graphClient = await AuthenticateAsync();

            var request =
                new Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.UpdateFirmwareRequest(
                    new Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Firmware(firmware.FirmwareUri.AbsoluteUri,
                        DateTimeOffset.Now, DateTimeOffset.Now, "Fake Signature", "Fake Certificate"),
                    DateTimeOffset.UtcNow.ToUnixTimeSeconds());

            return await graphClient.Devices.Selmelix[deviceId].Request().UpdateFirmwareRequestAsync(request)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Reads, writes and the unsynced eviction all use this key, so they share one cache entry
        /// per device.
        /// </summary>
        private static string ConfigsCacheKey(Guid deviceId)
        {
            return $"/dcbeldevice/{deviceId}/configuration";
        }

        /// <summary>
        /// Walks TOut's public properties and, for each one, looks for a TIn property with the same
        /// name. It reads that value from source and writes it into target, which is changed in
        /// place and returned. Properties without a match keep their values.
        /// </summary>
        private static TOut UpdateProperties<TIn, TOut>(TOut target, TIn source)
        {
            var sourceType = typeof(TOut);
            var targetType = typeof(TIn);

            var sourceProperties = sourceType.GetProperties();
            var targetProperties = targetType.GetProperties();

            var result = target;

            foreach (var targetProperty in sourceProperties)
            {
                // Array.Find returns the first property with a matching name, or null.
                var sourceProperty = Array.Find(targetProperties, p => p.Name == targetProperty.Name);

                if (sourceProperty != null)
                {
                    var sourceValue = sourceProperty.GetValue(source);

                    try
                    {
                        // SetValue throws when the value's type doesn't fit the property, which
                        // sends control to the conversion below.
                        targetProperty.SetValue(result, sourceValue);
                    }
                    catch (Exception)
                    {
                        // For example, an int value of 5 written to a long property fails the
                        // direct set and is converted to 5L here. If the conversion also fails,
                        // the exception propagates.
                        targetProperty.SetValue(result, Convert.ChangeType(sourceValue, targetProperty.PropertyType));
                    }
                }
            }

            return result;
        }

        private async Task<Guid?> GetOrGenerateConfigIdAsync<TEdgeDevice>(Guid deviceId,
            ConfigurableComponentType type)
            where TEdgeDevice : EdgeDevice
        {
            try
            {
                graphClient = await AuthenticateAsync();

                // Lists the device's child edge devices of type TEdgeDevice; the first one's id is
                // reused.
                var devices = await graphClient.Devices.Selmelix[deviceId].Devices.Request().OfType<TEdgeDevice>()
                    .GetAsync();
                var configuration = devices.FirstOrDefault()?.Id;

                // The device created is chosen by type, not by TEdgeDevice, and its id becomes the
                // result. Any type without a case leaves the id null.
                if (configuration == null)
                {
                    switch (type)
                    {
                        case ConfigurableComponentType.PV:
                            var solarPanel = await graphClient.Devices.Selmelix[deviceId].Devices.Request()
                                .AddAsync(new SolarPanelDefinition())
                                .ConfigureAwait(false);
                            configuration = solarPanel.Id;
                            break;

                        case ConfigurableComponentType.ATS:
                            var atsPanel = await graphClient.Devices.Selmelix[deviceId].Devices.Request()
                                .AddAsync(new AutomaticTransferSwitchDefinition("ATS"))
                                .ConfigureAwait(false);
                            configuration = atsPanel.Id;
                            break;

                        case ConfigurableComponentType.ESS:
                            var essPanel = await graphClient.Devices.Selmelix[deviceId].Devices.Request()
                                .AddAsync(new EnergyStorageSystemDefinition("ESS"))
                                .ConfigureAwait(false);
                            configuration = essPanel.Id;
                            break;

                        case ConfigurableComponentType.HEM:
                            var hemPanel = await graphClient.Devices.Selmelix[deviceId].Devices.Request()
                                .AddAsync(new HomeEnergyMonitorDefinition("HEM"))
                                .ConfigureAwait(false);
                            configuration = hemPanel.Id;
                            break;

                        case ConfigurableComponentType.UPS:
                            var upsPanel = await graphClient.Devices.Selmelix[deviceId].Devices.Request()
                                .AddAsync(new UninterruptiblePowerSupplyDefinition("UPS"))
                                .ConfigureAwait(false);
                            configuration = upsPanel.Id;
                            break;
                        case ConfigurableComponentType.Home:
                            var home = await graphClient.Devices.Selmelix[deviceId].Devices.Request()
                                .AddAsync(new HomeDefinition("Home"))
                                .ConfigureAwait(false);
                            configuration = home.Id;
                            break;
                        case ConfigurableComponentType.Transformer:
                            var transformer = await graphClient.Devices.Selmelix[deviceId].Devices.Request()
                                .AddAsync(new TransformerDefinition("Transformer"))
                                .ConfigureAwait(false);
                            configuration = transformer.Id;
                            break;
                    }
                }

                // Null when nothing matched and no device was created.
                return configuration;
            }
            catch (Exception ex)
            {
                if (ex.IsConnectionException())
                {
                    await AuthenticationService.RetryAuthenticationAsync();
                }

                // Unlike the configuration errors, this one is published without the App Insights
                // flag.
                eventbusService.Publish(new ErrorEvent
                    { Ex = ex });

                return null;
            }
        }

        /// <summary>
        /// Evicts the device's cached definition only when at least one of its components is
        /// unsynced, so that the next read refetches it.
        /// </summary>
        private void RemoveCacheForNotSync(Guid deviceId)
        {
            if (dataStoreService.TryGetValue(ConfigsCacheKey(deviceId), out IConfigurationDefinition configAll))
            {
                if (configAll.Components.Any(x => x.IsSynced == false))
                {
                    dataStoreService.Remove(ConfigsCacheKey(deviceId));
                }
            }
        }
    }
}
