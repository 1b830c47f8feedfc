/*
 * Request naming, by id, the edge device to remove from a site.
 */
using Torrinix.Graph;
using System;

namespace Torrinix.Actors.Sites.Requests;

public interface IRemoveEdgeDeviceRequest : IGraphSerializable
{
	Guid DeviceId { get; }
}
