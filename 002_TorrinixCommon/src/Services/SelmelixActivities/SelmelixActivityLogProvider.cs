using Azure;
using Torrinix.Actors.Devices.Selmelix.Activities;
using Torrinix.Common.Azure.Storage;
using Torrinix.Common.Services.SelmelixActivities.Tables;
using Torrinix.Graph.Responses;
using Torrinix.Providers;
using System.Text;

namespace Torrinix.Common.Services.SelmelixActivities
{
    /// <summary>
    /// Provides CRUD operations for SelmelixActivity entities in Azure Table Storage.
    /// Requires an <see cref="IHttpAzureTableBroker{SelmelixActivityLogTableEntity}"/> for all storage operations.
    /// </summary>
    public class SelmelixActivityLogProvider : ISelmelixActivityLogProvider
    {
        /// <summary>
        /// All storage calls go through this broker; the provider itself never talks to the table
        /// service directly.
        /// </summary>
        private readonly IHttpAzureTableBroker<SelmelixActivityLogTableEntity> httpAzureTableBroker;

        /// <summary>
        /// Initializes a new instance of the <see cref="SelmelixActivityLogProvider"/> class.
        /// </summary>
        public SelmelixActivityLogProvider(
            IHttpAzureTableBroker<SelmelixActivityLogTableEntity> httpAzureTableBroker)
        {
            this.httpAzureTableBroker = httpAzureTableBroker;
        }

        /// <summary>
        /// Adds a new SELMELIX activity to the Azure Table.
        /// </summary>
        public async Task<bool> AddActivityAsync(
            Uri endpoint,
            ISelmelixActivityLogData entity,
            CancellationToken cancellationToken = default)
        {
            var tableEntity = MapToActivityTableEntity(entity);
            return await httpAzureTableBroker.AddAsync(endpoint, tableEntity, cancellationToken);
        }

        /// <summary>
        /// Deletes a SELMELIX activity from the Azure Table.
        /// </summary>
        public async Task<bool> DeleteActivityAsync(
            Uri endpoint,
            ISelmelixActivityLogData entity,
            CancellationToken cancellationToken = default)
        {
            var tableEntity = MapToActivityTableEntity(entity);
            return await httpAzureTableBroker.DeleteAsync(endpoint, tableEntity, cancellationToken);
        }

        /// <summary>
        /// Deletes a SELMELIX activity from the Azure Table by primary keys and ETag.
        /// </summary>
        public async Task<bool> DeleteActivityAsync(
            Uri endpoint,
            string partitionKey,
            string rowKey,
            string eTag,
            CancellationToken cancellationToken = default)
        {
            // Callers pass the creation time, and it is turned into a partition key the same way
            // MapToActivityTableEntity does, so the key handed to the broker matches the one the
            // row was written under.
            var partitionKeyFormatted = SelmelixActivityHelper.ReverseUnixTime(partitionKey).ToString();
            return await httpAzureTableBroker.DeleteAsync(endpoint, partitionKeyFormatted, rowKey, eTag, cancellationToken);
        }

        /// <summary>
        /// Retrieves SELMELIX activities from the Azure Table by filter.
        /// </summary>
        public async Task<PagedResult<ISelmelixActivityLogData>> GetActivitiesAsync(
            Uri endpoint,
            SelmelixActivityLogFilter activityLogFilter,
            CancellationToken cancellationToken = default)
        {
            var filter = BuildFilter(activityLogFilter);
            var activityDataList = new List<ISelmelixActivityLogData>();
            // The continuation token from an earlier page is split back into the next partition
            // and row key; with no token, the query starts from the beginning.
            var (nextPartitionKey, nextRowKey) = httpAzureTableBroker.GetTokensFromContinuationToken(activityLogFilter.ContinuationToken);
            var pagedResult = await httpAzureTableBroker.GetByFilterAsync(
                endpoint,
                filter.ToString(),
                activityLogFilter.PageSize,
                nextPartitionKey,
                nextRowKey,
                cancellationToken);

            // The title is matched in memory after the page is fetched, ignoring case. A page can
            // therefore hold fewer items than PageSize, or none, while a continuation token is
            // still returned.
            var entities = string.IsNullOrEmpty(activityLogFilter.Title)
                ? pagedResult.Results
                : pagedResult.Results.Where(x => x.Title.IndexOf(activityLogFilter.Title, StringComparison.OrdinalIgnoreCase) >= 0);

            foreach (var entity in entities)
            {
                var mappedEntity = MapToSelmelixActivityData(entity);
                activityDataList.Add(mappedEntity);
            }

            // The continuation token and page size come from the unfiltered storage page, so
            // paging keeps going correctly even when the title filter drops rows.
            return new PagedResult<ISelmelixActivityLogData>(activityDataList, pagedResult.ContinuationToken, pagedResult.PageSize);
        }

        /// <summary>
        /// Retrieves a single SELMELIX activity from the Azure Table by keys.
        /// </summary>
        public async Task<SelmelixActivityLogData?> GetActivityAsync(
            Uri endpoint,
            string partitionKey,
            string rowKey,
            CancellationToken cancellationToken = default)
        {
            // The key is formatted the same way as on write; passing the raw stored partition key
            // here would transform it a second time.
            var partitionKeyFormatted = SelmelixActivityHelper.ReverseUnixTime(partitionKey).ToString();
            var entity = await httpAzureTableBroker.GetHttpAsync(endpoint, partitionKeyFormatted, rowKey, cancellationToken);
            // A missing row returns null rather than throwing.
            return entity == null ? null : MapToSelmelixActivityData(entity);
        }

        /// <summary>
        /// Updates a SELMELIX activity in the Azure Table.
        /// </summary>
        public async Task<bool> UpdateActivityAsync(
            Uri endpoint,
            ISelmelixActivityLogData entity,
            CancellationToken cancellationToken = default)
        {
            var tableEntity = MapToActivityTableEntity(entity);
            return await httpAzureTableBroker.UpdateAsync(endpoint, tableEntity, cancellationToken);
        }

        /// <summary>
        /// Builds an OData filter string. Key values are escaped so that a quote in the input
        /// cannot end the literal early.
        /// </summary>
        private StringBuilder BuildFilter(SelmelixActivityLogFilter activityLogFilter)
        {
            var filter = new StringBuilder();

            if (activityLogFilter.PartitionKey != null)
            {
                // The filter carries the creation time; rows are stored under its reversed form.
                filter.Append($"{nameof(SelmelixActivityLogTableEntity.PartitionKey)} eq '{SelmelixActivityHelper.ReverseUnixTime(activityLogFilter.PartitionKey)}'");
            }

            if (activityLogFilter.RowKey != null)
            {
                var separator = filter.Length > 0 ? " and " : string.Empty;
                filter.Append($"{separator}{nameof(SelmelixActivityLogTableEntity.RowKey)} eq '{AzureTableEntityHelper.EscapeFilter(activityLogFilter.RowKey)}'");
            }

            // When both keys are given, the query already targets a single row, so the date range
            // and creator conditions are skipped.
            if (activityLogFilter.PartitionKey != null && activityLogFilter.RowKey != null)
            {
                return filter;
            }

            // With no partition key, the partition key range stands in for the date range, because
            // partition keys are derived from the creation time (reversed, so the range is too).
            if (activityLogFilter.PartitionKey == null)
            {
                var separator = filter.Length > 0 ? " and " : string.Empty;
                filter.Append($"{separator}{AzureTableEntityHelper.BuildFilterByDateRange(nameof(SelmelixActivityLogTableEntity.PartitionKey), activityLogFilter.FromDate, activityLogFilter.ToDate, isReverseKey: true)}");
            }

            if (activityLogFilter.CreatedBy != null)
            {
                // This always adds a leading " and ". That is valid only because an earlier step
                // has already appended a condition whenever execution reaches here.
                filter.Append($" and {nameof(SelmelixActivityLogTableEntity.CreatedBy)} eq '{AzureTableEntityHelper.EscapeFilter(activityLogFilter.CreatedBy)}'");
            }

            return filter;
        }

        private SelmelixActivityLogTableEntity MapToActivityTableEntity(ISelmelixActivityLogData entity)
        {
            // The partition key comes from the creation time and the row key from the category, so
            // two activities with the same creation time and category map to the same row.
            var partitionKey = SelmelixActivityHelper.ReverseUnixTime(entity.CreatedOn).ToString();
            var rowKey = entity.SelmelixActivityLogCategory.ToString();

            // Copy the current timestamp as UTC in the table
            var timestamp = DateTimeOffset.UtcNow;

            // The ETag "*" matches any stored version, so updates and deletes made through this
            // mapping skip the concurrency check.
            return new SelmelixActivityLogTableEntity(partitionKey, rowKey, timestamp, entity.CreatedById, entity.CreatedBy, entity.Description, new ETag("*"), entity.Title, entity.AttachmentList == null ? null : string.Join(",", entity.AttachmentList));
        }

        private SelmelixActivityLogData MapToSelmelixActivityData(SelmelixActivityLogTableEntity entity)
        {
            var ts = SelmelixActivityHelper.ReverseUnixTime(entity.CreatedOn);
            // Attachments are stored as one comma-separated string and split back into a list
            // here; a null stored value stays null.
            var attachmentList = entity.AttachmentList?.Split(',');
            var createdBy = entity.CreatedBy;
            // Category names that are unknown or empty fall back to Note, the only category,
            // instead of throwing; the match ignores case.
            var activityCategory = Enum.TryParse(entity.SelmelixActivityCategory, true, out SelmelixActivityLogCategory category) ? category : SelmelixActivityLogCategory.Note;

            return new SelmelixActivityLogData(entity.CreatedById, ts.ToString(), activityCategory, entity.Description, entity.Title, attachmentList, createdBy);
        }
    }
}
