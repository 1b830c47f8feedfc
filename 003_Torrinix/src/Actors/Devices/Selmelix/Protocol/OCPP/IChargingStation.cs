/*
 * Basic station identity strings; ISelmelixChargingStation has the same four plus a firmware list.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IChargingStation : IGraphSerializable
{
    string SerialNumber { get; }
    string Model { get; }
    string VendorName { get; }
    string FirmwareVersion { get; }
}
