/*
 * Stores and reads tariffs in one Azure table, "tariffs" by default, through the table broker,
 * converting with TariffExtensions on the way in and out. Rows are addressed by utility name as
 * partition key and tariff name as row key. Update and decommission both start with
 * ArchiveTariffAsync. It checks that the stored row exists and has source Torrinix, then writes a
 * copy under a row key suffixed with the end date. Update then rewrites the live row, and
 * decommission deletes it.
 */
using Torrinix.Actors.Tariffs;
using Torrinix.Common.Azure.Storage;
using Torrinix.Common.Services.Tariff.Tables;
using Torrinix.Providers.Cache;
using static System.Guard;

namespace Torrinix.Common.Services.Tariff
{
    public class TariffProvider : ITariffProvider
    {
        private readonly IAzureTableBroker<TariffTableEntity> azureTableBroker;
        private readonly string tableName;

        public TariffProvider(IAzureTableBroker<TariffTableEntity> azureTableBroker, ICacheProvider cacheProvider, string tableName = "tariffs")
        {
            this.azureTableBroker = azureTableBroker;
            // Every broker call passes this table name.
            this.tableName = tableName;
        }

        public async Task AddOrUpdateRangeAsync(IEnumerable<ITariff> tariffs, CancellationToken cancellationToken = default)
        {
            // An empty sequence returns without calling the broker.
            if (!tariffs.Any())
                return;

            var tableEntities = tariffs.Select(x => x.ToTableEntity()).ToList();
            await azureTableBroker.AddOrUpdateRangeAsync(tableName, tableEntities, cancellationToken);
        }

        public async Task<ITariff?> AddTariffAsync(ITariff tariff, CancellationToken cancellationToken = default)
        {
            var tariffEntity = tariff.ToTableEntity();
            // The broker's returned entity is converted back, so a null result gives a null
            // tariff.
            return (await azureTableBroker.AddOrUpdateAsync(tableName, tariffEntity!, cancellationToken)).ToTariff();
        }

        /// <summary>
        /// Archives first, which writes a copy under a new row key, and then deletes the live row.
        /// Both steps throw if the row is missing or its source is not Torrinix. If the archive
        /// succeeds and the delete fails, the archived copy stays.
        /// </summary>
        public async Task<bool> DecommissionTariffAsync(ITariff tariff, CancellationToken cancellationToken = default)
        {
            var isUpdated = await ArchiveTariffAsync(tariff, cancellationToken);
            // Delete looks the row up again by the original key, which archiving left in place
            // because it wrote the copy under a new key.
            var isDeleted = await DeleteTariffAsync(tariff, cancellationToken);
            return isUpdated && isDeleted;
        }

        /// <summary>
        /// Only rows whose stored source is Torrinix may be deleted. The source checked is the stored
        /// one, not the one on the argument.
        /// </summary>
        public async Task<bool> DeleteTariffAsync(ITariff tariff, CancellationToken cancellationToken = default)
        {
            var tariffEntity = await azureTableBroker.GetAsync(tableName, tariff.UtilityName, tariff.TariffName, cancellationToken);
            Throw.ArgumentException(tariffEntity == null, $"Unable to find the Tariff. Utility Name: {tariff.UtilityName}, and Utility Name: {tariff.TariffName}.");
            Throw.ArgumentException(tariffEntity!.Source != TariffSource.Torrinix, $"Only a tariff source {TariffSource.Torrinix} can be decommissioned. Utility Name: {tariff.UtilityName}, and Utility Name: {tariff.TariffName}.");
            return await azureTableBroker.DeleteAsync(tableName, tariffEntity!, cancellationToken);
        }

        public async Task<ITariff?> GetTariffAsync(string utilityName, string tariffName, CancellationToken cancellationToken = default)
        {
            var tariffEntity = await azureTableBroker.GetAsync(tableName, utilityName, tariffName, cancellationToken);
            // A missing row gives null, because ToTariff returns null for a null entity.
            return tariffEntity.ToTariff();
        }

        public async Task<IEnumerable<ITariff>?> GetTariffsAsync(string? utilityName, string? tariffName, CancellationToken cancellationToken = default)
        {
            // Four cases. Neither name returns every row. Both names do a point lookup giving zero
            // or one tariff. Only the utility name reads that partition. Only the tariff name
            // returns an empty list, since there is no lookup by row key alone.
            if (string.IsNullOrEmpty(utilityName) && string.IsNullOrEmpty(tariffName))
            {
                return (await azureTableBroker.GetAllAsync(tableName, cancellationToken)).ToTariffs();
            }
            else if (!string.IsNullOrEmpty(utilityName) && !string.IsNullOrEmpty(tariffName))
            {
                var tariffEntity = await azureTableBroker.GetAsync(tableName, utilityName, tariffName, cancellationToken);
                var tariff = tariffEntity.ToTariff();
                return tariff is null ? [] : [tariff];
            }
            else if (!string.IsNullOrEmpty(utilityName))
            {
                return await GetTariffsByUtilityNameAsync(utilityName, cancellationToken);
            }
            return [];
        }

        public async Task<IEnumerable<ITariff>?> GetTariffsByUtilityNameAsync(string utilityName, CancellationToken cancellationToken = default)
        {
            return (await azureTableBroker.GetByPartitionKeyAsync(tableName, utilityName, cancellationToken)).ToTariffs();
        }

        /// <summary>
        /// Archives the current row under a suffixed key and then writes the new version under the
        /// plain key, so history is kept beside the live row. It throws unless the existing row has
        /// source Torrinix.
        /// </summary>
        public async Task<ITariff?> UpdateTariffAsync(ITariff tariff, CancellationToken cancellationToken = default)
        {
            // If archiving throws because the row is missing or not from Torrinix, nothing is
            // written.
            await ArchiveTariffAsync(tariff, cancellationToken).ConfigureAwait(false);
            //add
            return await AddTariffAsync(tariff, cancellationToken).ConfigureAwait(false);
        }

        private async Task<bool> ArchiveTariffAsync(ITariff tariff, CancellationToken cancellationToken = default)
        {
            var tariffEntity = await azureTableBroker.GetAsync(tableName, tariff.UtilityName, tariff.TariffName, cancellationToken);
            Throw.ArgumentException(tariffEntity == null, $"Unable to find the Tariff. Utility Name: {tariff.UtilityName}, and Utility Name: {tariff.TariffName}.");
            Throw.ArgumentException(tariffEntity!.Source != TariffSource.Torrinix, $"Only a tariff source {TariffSource.Torrinix} can be decommissioned. Utility Name: {tariff.UtilityName}, and Utility Name: {tariff.TariffName}.");

            // The end date comes from the argument, not the stored row, falling back to the
            // current Unix time in seconds; Convert.ToInt32 throws OverflowException beyond the
            // int range.
            var endDate = Convert.ToInt32(tariff.EndDate ?? DateTimeOffset.UtcNow.ToUnixTimeSeconds());

            //archive
            tariffEntity!.Enddate = endDate;
            // Changing RowKey makes the upsert write a separate archived row instead of
            // overwriting the live one. Example: row "Residential" with no end date, archived at
            // 1700000000, is copied to "Residential_1700000000" with Enddate 1700000000. Archiving
            // again with the same end date targets that same key.
            tariffEntity.RowKey = $"{tariffEntity.RowKey}_{endDate}";
            var result = (await azureTableBroker.AddOrUpdateAsync(tableName, tariffEntity!, cancellationToken));
            // True when the broker returned an entity.
            return result != null;
        }
    }
}
