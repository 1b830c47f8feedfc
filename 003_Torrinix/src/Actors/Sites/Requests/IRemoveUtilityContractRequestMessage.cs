/*
 * Request message naming, by id, the utility contract to remove from a site.
 */
using Torrinix.CodeGeneration;
using Torrinix.Messaging;
using System;

namespace Torrinix.Actors.Sites.Requests;

[AddTypeDiscriminator]
public interface IRemoveUtilityContractRequestMessage : IRequestMessage
{
	Guid UtilityContractId { get; }
}
