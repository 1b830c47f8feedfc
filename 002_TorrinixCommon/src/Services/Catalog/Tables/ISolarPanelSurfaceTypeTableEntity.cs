/*
 * Surface type table row adding only AlbedoValue to ITableEntity.
 */
using Azure.Data.Tables;

namespace Torrinix.Common.Services.Catalog.Tables;

public interface ISolarPanelSurfaceTypeTableEntity : ITableEntity
{
    double AlbedoValue { get; set; }
}
