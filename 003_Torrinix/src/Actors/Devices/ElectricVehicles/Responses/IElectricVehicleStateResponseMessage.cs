/*
 * Response message wrapping an electric vehicle's state object in its Result property.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.ElectricVehicles.Responses;

[AddTypeDiscriminator]
public interface IElectricVehicleStateResponseMessage : IResponseMessage
{
  IElectricVehicleState Result { get; }
}
