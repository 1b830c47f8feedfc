/*
 * Uninterrupted power supply table row adding only an integer Id.
 */
using Azure.Data.Tables;

namespace Torrinix.Common.Services.Catalog.Tables
{
    public interface IUninterruptedPowerSupplyTableEntity : ITableEntity
    {
        int Id { get; set; }
    }
}
