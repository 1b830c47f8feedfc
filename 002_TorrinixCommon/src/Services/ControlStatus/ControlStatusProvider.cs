/*
 * Stores and reads control snapshots in an Azure table chosen per app installation, or per device
 * when no installation id is given. AddControlStatusAsync serializes a Control or a ControlStatus
 * to JSON and writes one row under the "Control" partition, keyed by the current Unix
 * milliseconds. GetLatestControlFromStatusAsync reads every Control row for a control id, takes
 * the greatest row key and rebuilds the control from its JSON. CleanControlDataAsync empties the
 * table or deletes one control's rows. Add and clean log errors and return false, while the read
 * method lets exceptions reach the caller.
 */
using Azure;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.Common.Azure.Storage;
using Torrinix.Common.Services.ControlStatus.Tables;
using Torrinix.Graph;
using Torrinix.Providers;
using Microsoft.Extensions.DependencyInjection;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Torrinix.Common.Services.ControlStatus
{
    /// <summary>
    /// Represents a control status provider for device control status.
    /// </summary>
    public class ControlStatusProvider : IControlStatusProvider, Telemetry.ITelemetryType
    {
        /// <summary>
        /// The single broker that every method uses; the table name is passed in on each call.
        /// </summary>
        private readonly IAzureTableBroker<ControlStatusTableEntity> azTableBrokerControlStatus;

        /// <summary>
        /// Initializes an instance of object of class for <see cref="ControlStatusProvider"/>.
        /// </summary>
        /// <param name="serviceProvider">The .NET service provider.</param>
        public ControlStatusProvider(IServiceProvider serviceProvider)
        {
            // GetRequiredService throws when no broker is registered, so a missing registration
            // fails here rather than on first use.
            azTableBrokerControlStatus = serviceProvider.GetRequiredService<IAzureTableBroker<ControlStatusTableEntity>>();
        }

        /// <inheritdoc/>
        public async Task<bool> AddControlStatusAsync<T>(Guid deviceId, T controlStatus, ControlRequestType requestMessageType, Guid? installationId = default, CancellationToken cancellationToken = default)
        {
            try
            {
                // The enum converter writes control types as names rather than numbers, which
                // gives the JSON array of names that the entity's ControlTypes property holds.
                var options = new JsonSerializerOptions
                {
                    Converters =
                    {
                        new JsonStringEnumConverter()
                    }
                };

                // The installation id wins when present: with both ids given, the table comes from
                // the installation id and the app-install data type.
                var dataType = installationId != null ? SelmelixDataType.ControlStatusesAppInstall : SelmelixDataType.ControlStatuses;
                var targetId = installationId ?? deviceId;
                string tableName = AzureTableEntityHelper.GetStorageNameByDataType(dataType, targetId);
                string controlId;
                string controlTypes;
                string data;
                string typeName;
                string controlStatusValue;
                ControlStatusTableEntity entity;
                // The pattern match tests the runtime value, so a T of object that holds a Control
                // still takes this branch.
                if (controlStatus is Control control)
                {
                    var controlTypesQueryable = control.ControlTypes();
                    // An empty list is stored as an empty string, not as "[]".
                    controlTypes = controlTypesQueryable.Any() ? JsonSerializer.Serialize(controlTypesQueryable.ToList(), options) : string.Empty;
                    data = await GetJsonStringAsync(control, cancellationToken);

                    controlId = control.Id;
                    // The runtime class name goes into the entity's DataType, which the read
                    // method later filters on.
                    typeName = control.GetType().Name;
                    // When the control has no Status this is null, and the ?? below turns it into
                    // an empty string.
                    controlStatusValue = control.Status?.Status.ToString()!;

                    // The constructor fixes PartitionKey to "Control" and sets RowKey to the
                    // current Unix milliseconds, so rows sort by write time.
                    entity = new ControlStatusTableEntity(
                        controlId,
                        controlTypes,
                        typeName,
                        data,
                        controlStatusValue ?? string.Empty,
                        DateTimeOffset.UtcNow,
                        default)
                    {
                        ControlRequestType = requestMessageType
                    };
                }
                else if (controlStatus is Torrinix.Actors.Devices.Selmelix.Controls.ControlStatus controlStatusInfo)
                {
                    // A ControlStatus has no control types, so ControlTypes stays empty for these
                    // rows.
                    var statusJson = await GetJsonStringAsync(controlStatusInfo, cancellationToken);

                    controlId = controlStatusInfo.ControlId;
                    controlTypes = string.Empty;
                    typeName = controlStatusInfo.GetType().Name;
                    data = statusJson;
                    controlStatusValue = controlStatusInfo.Status.ToString();

                    entity = new ControlStatusTableEntity(
                        controlId,
                        controlTypes,
                        typeName,
                        data,
                        controlStatusValue ?? string.Empty,
                        DateTimeOffset.UtcNow,
                        default)
                    {
                        ControlRequestType = requestMessageType
                    };
                }
                else
                {
                    // The throw happens inside the try, so callers get false and a logged trace
                    // rather than the exception.
                    throw new InvalidOperationException($"The type {typeof(T)} does not supported as control status.");
                }

                // Only null is checked; any non-null result counts as a successful write.
                var asyncResult = await azTableBrokerControlStatus.AddOrUpdateAsync(tableName, entity, cancellationToken);
                if (asyncResult != null)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Telemetry.Telemetry.TrackTrace($"ControlStatusProvider error occurred: {ex.Message}", Telemetry.TorrinixLogLevel.Error);
            }

            return false;
        }

        /// <inheritdoc/>
        public async Task<bool> CleanControlDataAsync(Guid deviceId, Guid? installationId = default, string? controlId = null, CancellationToken cancellationToken = default)
        {
            try
            {
                var dataType = installationId != null ? SelmelixDataType.ControlStatusesAppInstall : SelmelixDataType.ControlStatuses;
                var targetId = installationId ?? deviceId;
                var tableName = AzureTableEntityHelper.GetStorageNameByDataType(dataType, targetId);
                // A null control id clears the whole table, which removes every control's history
                // for that device or installation.
                if (controlId == null)
                {
                    await azTableBrokerControlStatus.TruncateTableAsync(tableName, cancellationToken).ConfigureAwait(false);
                    return true;
                }

                var controlEntities = (await GetControlEntitiesAsync(tableName, controlId, cancellationToken).ConfigureAwait(false)).ToList();
                // Deletes run in parallel. The lookup reads one page of up to 50 rows, so it is
                // repeated until no matching rows remain.
                while (controlEntities.Count > 0)
                {
                    var deleted = await Task.WhenAll(controlEntities.Select(e => azTableBrokerControlStatus.DeleteAsync(tableName, e))).ConfigureAwait(false);
                    // A round in which no delete succeeds would read the same rows again forever.
                    if (!deleted.Contains(true))
                    {
                        // Rows deleted in earlier rounds stay deleted, so a false result can
                        // follow a partial clean-up.
                        return false;
                    }

                    controlEntities = (await GetControlEntitiesAsync(tableName, controlId, cancellationToken).ConfigureAwait(false)).ToList();
                }

                // Also reached when no row matched to begin with.
                return true;
            }
            catch (Exception ex)
            {
                Telemetry.Telemetry.TrackTrace($"ControlStatusProvider error occurred: {ex.Message}", Telemetry.TorrinixLogLevel.Error);
                return false;
            }
        }

        /// <inheritdoc/>
        public async Task<IControl?> GetLatestControlFromStatusAsync(Guid deviceId, string controlId, Guid? installationId = default, CancellationToken cancellationToken = default)
        {
            // Must match the partition key that the entity constructor writes, or the filter finds
            // nothing.
            const string partitionKeyValue = "Control";
            var dataType = installationId != null ? SelmelixDataType.ControlStatusesAppInstall : SelmelixDataType.ControlStatuses;
            var targetId = installationId ?? deviceId;
            var tableName = AzureTableEntityHelper.GetStorageNameByDataType(dataType, targetId);
            var filterBuilder = new StringBuilder();
            filterBuilder.Append($" PartitionKey eq '{partitionKeyValue}'");
            // Single quotes are doubled to escape them in the filter string literal: a control id
            // of a'b becomes 'a''b'.
            filterBuilder.Append($" and ControlId eq '{controlId?.Replace("'", "''")}'");
            filterBuilder.Append(" and DataType eq 'Control'");

            var queryResult = await azTableBrokerControlStatus.GetByFilterAsync(tableName, filterBuilder.ToString(), 50, continuationToken: null, cancellationToken);
            var entities = queryResult.Results.ToList();
            // Rows come oldest first in pages of up to 50, so every page is read to reach the latest.
            while (queryResult.ContinuationToken != null)
            {
                queryResult = await azTableBrokerControlStatus.GetByFilterAsync(tableName, filterBuilder.ToString(), 50, queryResult.ContinuationToken, cancellationToken);
                entities.AddRange(queryResult.Results);
            }

            // Row keys are Unix milliseconds written as strings. String order matches time order
            // only while the digit counts are equal, which holds for current dates (13 digits).
            var results = entities.OrderBy(c => c.RowKey);
            // After the ascending sort, the last entity has the greatest row key and is the
            // newest. With no rows this is null and the method returns null.
            var jsonData = results.LastOrDefault()?.Data;
            if (string.IsNullOrEmpty(jsonData))
            {
                // No valid data found, return null.
                return null;
            }

            // Parse throws on malformed JSON; with no catch here, the exception reaches the
            // caller.
            var jsonDocument = JsonDocument.Parse(jsonData);
            // The root element is the outer object written by GetJsonStringAsync.
            return ControlJsonSerializer.GetControl(jsonDocument.RootElement);
        }

        /// <summary>
        /// Writes the body's own properties between an opening and a closing brace, so the stored
        /// value is one JSON object.
        /// </summary>
        private static async Task<string> GetJsonStringAsync(IGraphSerializable body, CancellationToken cancellationToken = default)
        {
            using var stream = new MemoryStream();
            using var jsonWriter = new Utf8JsonWriter(stream);
            jsonWriter.WriteStartObject();
            body.ToJson(jsonWriter);
            jsonWriter.WriteEndObject();
            // Flushing moves the writer's buffered bytes into the stream; without it ToArray could
            // return a truncated object.
            await jsonWriter.FlushAsync(cancellationToken);
            byte[] jsonData = stream.ToArray();
            var jsonString = Encoding.UTF8.GetString(jsonData);
            return jsonString ?? string.Empty;
        }

        /// <summary>
        /// Returns only the first page of up to 50 rows and drops the continuation token, which is
        /// why the clean-up loop queries again. No DataType condition is applied, so both Control
        /// and ControlStatus rows match.
        /// </summary>
        private async Task<IEnumerable<ControlStatusTableEntity>> GetControlEntitiesAsync(string tableName, string controlId, CancellationToken cancellationToken = default)
        {
            const string partitionKeyValue = "Control";
            var filterBuilder = new StringBuilder();
            filterBuilder.Append($" PartitionKey eq '{partitionKeyValue}'");
            filterBuilder.Append($" and ControlId eq '{controlId?.Replace("'", "''")}'");
            var queryResult = await azTableBrokerControlStatus.GetByFilterAsync(tableName, filterBuilder.ToString(), 50, continuationToken: null, cancellationToken).ConfigureAwait(false);
            return queryResult.Results;
        }
    }
}
