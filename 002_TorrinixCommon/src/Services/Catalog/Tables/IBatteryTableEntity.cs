/*
 * Battery table row adding only an integer Id to ITableEntity.
 */
using Azure.Data.Tables;

namespace Torrinix.Common.Services.Catalog.Tables;

public interface IBatteryTableEntity : ITableEntity
{
    int Id { get; set; }
}
