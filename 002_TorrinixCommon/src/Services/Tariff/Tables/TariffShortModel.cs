/*
 * Holds just a table row's partition and row keys, both defaulting to empty.
 */
namespace Torrinix.Common.Services.Tariff.Tables
{
    public class TariffShortModel
    {
        public string PartitionKey { get; set; } = string.Empty;

        public string RowKey { get; set; } = string.Empty;
    }
}
