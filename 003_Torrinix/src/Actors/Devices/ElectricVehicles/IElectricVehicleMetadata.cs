/*
 * Describes an electric vehicle as a graph vertex carrying battery size, brand, model and DC
 * charging protocol.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Vertices;

namespace Torrinix.Actors.Devices.ElectricVehicles;

[AddTypeDiscriminator]
public interface IElectricVehicleMetadata:IVertex
{
   int BatterySize { get; }
    string Brand { get; }
    
    EvDcChargingProtocol ChargingProtocol { get; }

    string Model { get; }
    
}
