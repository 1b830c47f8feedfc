/*
 * Request message naming, by id, the solar panel to remove from a site.
 */
using Torrinix.CodeGeneration;
using Torrinix.Messaging;
using System;

namespace Torrinix.Actors.Sites.Requests;

[AddTypeDiscriminator]
public interface IRemoveSolarPanelRequestMessage : IRequestMessage
{
	Guid SolarPanelId { get; }
}
