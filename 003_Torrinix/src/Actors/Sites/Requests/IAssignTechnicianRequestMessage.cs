/*
 * Request message naming, by id, the technician to assign to a site.
 */
using Torrinix.CodeGeneration;
using Torrinix.Messaging;
using System;

namespace Torrinix.Actors.Sites.Requests;

[AddTypeDiscriminator]
public interface IAssignTechnicianRequestMessage : IRequestMessage
{
	Guid TechnicianId { get; }
}
