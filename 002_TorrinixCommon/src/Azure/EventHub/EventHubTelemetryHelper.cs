/*
 * Serializes device telemetry to JSON strings and groups them by device for publishing. The
 * collection overload keeps SelmelixDeviceIntervalTelemetry items, groups them by DeviceId as a
 * string and starts one serialization task per item, so items serialize concurrently. Both
 * single-value overloads read the ToStream output to the end and then dispose the reader and
 * stream.
 */
using Torrinix.Actors.Devices;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Common.Azure.EventHub
{
    public static class EventHubTelemetryHelper
    {
        /// <summary>
        /// Only items that are SelmelixDeviceIntervalTelemetry are kept; other telemetry types are
        /// dropped silently. Empty input gives an empty dictionary.
        /// </summary>
        public static async Task<Dictionary<string, List<string>>?> ConstructStringDataAsync<T>(IEnumerable<T> values) where T : DeviceTelemetry
        {
            // The inner call binds to the internal overload, whose parameter is the Selmelix type
            // itself. Two items for device A and one for B give keys "A" and "B" with two and one
            // strings, in input order.
            Dictionary<string, Task<string[]>> pending =
                values.OfType<SelmelixDeviceIntervalTelemetry>().GroupBy(x => x.DeviceId.ToString()).ToDictionary(
                    g => g.Key, async g =>
                        await Task.WhenAll(g.Select(value => ConstructStringDataAsync<T>(value))));

            // Every task has finished here, so reading Result below does not block.
            await Task.WhenAll(pending.Values).ConfigureAwait(false);

            Dictionary<string, List<string>>? converted =
                pending.ToDictionary(t => t.Key, t => t.Value.Result.ToList()) ?? new();

            return converted;
        }

        public static async Task<string> ConstructStringDataAsync<T>(T value) where T : IJsonSerialize
        {
            using JsonSerializeExtensions.JsonStream stm = value.ToStream();
            using StreamReader reader = new(stm);
            return await reader.ReadToEndAsync().ConfigureAwait(false);
        }

        internal static async Task<string> ConstructStringDataAsync<T>(
            SelmelixDeviceIntervalTelemetry value) where T : DeviceTelemetry
        {
            using JsonSerializeExtensions.JsonStream stm = value.ToStream();
            using StreamReader reader = new(stm);
            return await reader.ReadToEndAsync().ConfigureAwait(false);
        }
    }
}
