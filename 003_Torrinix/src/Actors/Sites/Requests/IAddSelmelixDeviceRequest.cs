/*
 * Request to add a Selmelix device to a site, carrying the whole device.
 */
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Graph;

namespace Torrinix.Actors.Sites.Requests;

public interface IAddSelmelixDeviceRequest : IGraphSerializable
{
	ISelmelixDevice Device { get; }
}
