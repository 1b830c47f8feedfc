/*
 * Electric vehicle catalog entry with brand, model and technical fields; its Id is a Guid, unlike
 * the integer Ids of batteries and panels, matching IElectricVehicleTableEntity.
 */
using Torrinix.Graph;

namespace Torrinix.Common.Services.Catalog.Models;

public interface IElectricVehicleModel : IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    string BrandName { get; }

    string ModelName { get; }

    string? AcChargerPorts { get; }

    double AvgEnergyConsumption { get; }

    string? DcChargerPorts { get; }

    Guid Id { get; }

    int ReleaseYear { get; }

    string? Type { get; }

    double UsableBatterySize { get; }

    string Variant { get; }

    string VehicleType { get; }
}
