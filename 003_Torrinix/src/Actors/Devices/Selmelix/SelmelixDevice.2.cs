/*
 * Activates a control or syncs control configuration on a device, choosing behaviour by the
 * runtime type of the wrapped value. Only SelmelixNessiSplitter is handled; any other kind throws
 * NotSupportedException. Each method runs the device operation first, then passes this device, the
 * input and the result to an event processor, and finally returns that same result. If the device
 * operation throws, no event is raised.
 */
using Torrinix.Configuration;
using Microsoft.ApplicationInsights;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Polly;
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using System.Diagnostics.CodeAnalysis;
using static Torrinix.SelmelixConformance.SelmelixSchemaParser;
using Torrinix.Logging;
using Torrinix.Actors.Devices.Selmelix.Controls;
namespace Torrinix.Actors.Devices.Selmelix
{
    public sealed partial record SelmelixDevice
    {
        public async Task<ISelmelixControlStatus> ActivateControl(
            ISelmelixControl control)
        {
            // 1) Perform the (device-specific) activate operation
            var controlStatus = value switch
            {
                SelmelixNessiSplitter selmelixNessiSplitter => await selmelixNessiSplitter.ApplyControl(control).ConfigureAwait(false),

                _ => throw new NotSupportedException($"Activation not supported for device status kind '{GetType().Name}'.")
            };

            // 2) Fire this server's event chain: "activated" -> (optional) "synced"
            await InvokeControlActivationEventsProcessorAsync(this, control, controlStatus).ConfigureAwait(false);

            return controlStatus;
        }

        public async Task<ISelmelixSyncConfigResponse> SyncControls(
            ISelmelixDeviceConfig config)
        {
            // The null check runs before the switch, so a null config never reaches the splitter
            // or the event processor.
            if (config is null) throw new ArgumentNullException(nameof(config));

            // Only a SelmelixNessiSplitter value can sync. Any other kind throws
            // NotSupportedException before any event is raised.
            var ds = value switch
            {
                SelmelixNessiSplitter selmelixNessiSplitter => await selmelixNessiSplitter.SyncControls(config).ConfigureAwait(false),

                _ => throw new NotSupportedException($"Sync control config is not supported for device status kind '{GetType().Name}'.")
            };

            // This runs only after the splitter's SyncControls has returned; the response it
            // receives is the object this method returns.
            await InvokeControlConfigSyncdEventsProcessorAsync(this, config, ds).ConfigureAwait(false);

            return ds;
        }
    }
}
