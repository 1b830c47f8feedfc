/*
 * Defines the Azure Table row for a tariff. ToTableEntity puts the utility name in PartitionKey
 * and the tariff name in RowKey, and stores the rate structure, both schedules and the built
 * tariff as JSON strings. ETag and Timestamp come from ITableEntity. ArchiveTariffAsync rewrites
 * Enddate and RowKey to keep archived copies beside the live row.
 */
using Azure;
using Azure.Data.Tables;
using Torrinix.Actors.Tariffs;

namespace Torrinix.Common.Services.Tariff.Tables
{
    public class TariffTableEntity : ITableEntity
    {
        public string? Country { get; set; }

        public string? Description { get; set; }

        public int? Enddate { get; set; }

        public string? Energycomments { get; set; }

        public string? Energyratestructure { get; set; }

        public string? Energyweekdayschedule { get; set; }

        public string? Energyweekendschedule { get; set; }

        public ETag ETag { get; set; }

        public string? Label { get; set; }

        public string? Name { get; set; }

        public string? Revisions { get; set; }

        public TariffSource? Source { get; set; }

        public int Startdate { get; set; }

        public DateTimeOffset? Timestamp { get; set; }

        public string? Uri { get; set; }

        public string? UriSource { get; set; }

        public string? UriSourceFile { get; set; }

        public string? UserCreatorId { get; set; }

        public string PartitionKey { get; set; } = string.Empty;

        public string RowKey { get; set; } = string.Empty;

        public string Tariff { get; set; } = string.Empty;
    }
}
