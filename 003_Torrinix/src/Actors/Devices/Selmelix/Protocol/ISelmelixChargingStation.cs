/*
 * Station identity strings plus a list of IFirmwareVersion entries; compared with OCPP
 * IChargingStation, only the FirmwareVersions list is added.
 */
using System.Collections.Generic;
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol;

public interface ISelmelixChargingStation : IGraphSerializable
{
    string FirmwareVersion { get; }
    IReadOnlyList<IFirmwareVersion> FirmwareVersions { get; }
    
    string Model { get; }

    string SerialNumber { get; }

    string VendorName { get; }
}
