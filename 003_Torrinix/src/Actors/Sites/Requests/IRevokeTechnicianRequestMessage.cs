/*
 * Request message naming, by id, the technician whose assignment is revoked.
 */
using Torrinix.CodeGeneration;
using Torrinix.Messaging;
using System;

namespace Torrinix.Actors.Sites.Requests;

[AddTypeDiscriminator]
public interface IRevokeTechnicianRequestMessage : IRequestMessage
{
	Guid TechnicianId { get; }
}
