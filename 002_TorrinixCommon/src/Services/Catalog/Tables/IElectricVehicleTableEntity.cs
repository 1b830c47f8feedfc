/*
 * Electric vehicle table row: settable storage form of IElectricVehicleModel's fields without
 * brand and model, keeping the Guid Id.
 */
using Azure.Data.Tables;

namespace Torrinix.Common.Services.Catalog.Tables;

public interface IElectricVehicleTableEntity : ITableEntity
{
    string? AcChargerPorts { get; set; }

    double AvgEnergyConsumption { get; set; }

    string? DcChargerPorts { get; set; }

    Guid Id { get; set; }

    int ReleaseYear { get; set; }

    string? Type { get; set; }

    double UsableBatterySize { get; set; }

    string Variant { get; set; }

    string VehicleType { get; set; }
}
