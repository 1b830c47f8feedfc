/*
 * Request message naming, by id, the electric vehicle to remove from a site.
 */
using Torrinix.CodeGeneration;
using Torrinix.Messaging;
using System;

namespace Torrinix.Actors.Sites.Requests;

[AddTypeDiscriminator]
public interface IRemoveElectricVehicleRequestMessage : IRequestMessage
{
	Guid ElectricVehicleId { get; }
}
