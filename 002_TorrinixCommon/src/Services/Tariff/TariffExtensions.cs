/*
 * Maps tariffs to Azure Table rows and back. ToTableEntity stores the utility name as PartitionKey
 * and the tariff name as RowKey. It turns a null country and null JSON fields into empty strings,
 * so ToTariff reads those values back as empty rather than null. ToTariffs converts a whole query
 * result and skips null rows.
 */
using Torrinix.Actors.Tariffs;
using Torrinix.Common.Services.Tariff.Tables;

namespace Torrinix.Common.Services.Tariff
{
    public static class TariffExtensions
    {
        /// <summary>
        /// Always returns an entity despite the nullable return type. Convert.ToInt32 throws
        /// OverflowException for dates outside the int range, and a null end date stays null.
        /// </summary>
        public static TariffTableEntity? ToTableEntity(this ITariff tariff)
        {
            return new TariffTableEntity()
            {
                Source = tariff.Source,
                Startdate = Convert.ToInt32(tariff.StartDate),
                RowKey = tariff.TariffName.ToString(),
                PartitionKey = tariff.UtilityName.ToString(),
                Country = tariff.Country ?? string.Empty,
                Description = tariff.Description,
                Label = tariff.Label,
                Enddate = tariff.EndDate == null ? null : Convert.ToInt32(tariff.EndDate),
                Energycomments = tariff.EnergyComments,
                Revisions = tariff.Revisions,
                Uri = tariff.Uri,
                UriSource = tariff.UriSource,
                UriSourceFile = tariff.UriSourceFile,
                Tariff = tariff.TariffJson ?? string.Empty,
                UserCreatorId = tariff.UserCreatorId,
                Energyratestructure = tariff.EnergyRateStructureJson ?? string.Empty,
                Energyweekdayschedule = tariff.EnergyWeekdayScheduleJson ?? string.Empty,
                Energyweekendschedule = tariff.EnergyWeekendScheduleJson ?? string.Empty,
            };
        }

        /// <summary>
        /// A null entity yields null, which lets callers pass a missing lookup result straight
        /// through. The int end date is widened back to long.
        /// </summary>
        public static Actors.Tariffs.Tariff? ToTariff(this TariffTableEntity? tariffTableEntity)
        {
            if (tariffTableEntity == null)
            {
                return null;
            }
            var source = tariffTableEntity.Source;
            var startDate = tariffTableEntity.Startdate;
            var tariffName = tariffTableEntity.RowKey.ToString();
            var utilityName = tariffTableEntity.PartitionKey.ToString();
            var description = tariffTableEntity.Description;
            var energyComments = tariffTableEntity.Energycomments;
            var country = tariffTableEntity.Country ?? string.Empty;
            var label = tariffTableEntity.Label;
            var endDate = tariffTableEntity.Enddate == null ? null : (long?)tariffTableEntity.Enddate;
            var revisions = tariffTableEntity.Revisions;
            var uri = tariffTableEntity.Uri;
            var uriSource = tariffTableEntity.UriSource;
            var uriSourceFile = tariffTableEntity.UriSourceFile;
            var tariff = tariffTableEntity.Tariff;
            var userCreatorId = tariffTableEntity.UserCreatorId;
            return new Actors.Tariffs.Tariff(startDate, tariffName, utilityName, country, description, endDate, energyComments, tariffTableEntity.Energyratestructure, tariffTableEntity.Energyweekdayschedule, tariffTableEntity.Energyweekendschedule, label, revisions, source, tariff, uri, uriSource, uriSourceFile, userCreatorId);
        }

        /// <summary>
        /// A null sequence yields an empty list rather than null, and null entries are dropped, so
        /// the result holds only converted rows.
        /// </summary>
        public static List<ITariff> ToTariffs(this IEnumerable<TariffTableEntity?>? tariffTableEntities)
        {
            if(tariffTableEntities == null)
            {
                return new List<ITariff>();
            }
            var tariffs = new List<ITariff>();
            foreach (var tariffTableEntity in tariffTableEntities)
            {
                var tariff = tariffTableEntity.ToTariff();
                if (tariff != null)
                {
                    tariffs.Add(tariff);
                }
            }
            return tariffs;
        }
    }
}
