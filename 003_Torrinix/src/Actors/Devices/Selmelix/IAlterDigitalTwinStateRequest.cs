/*
 * Request wrapping a single digital twin state object; CS1591 warnings are suppressed around it.
 */
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix;

#pragma warning disable CS1591
[GenerateInterface]
public partial interface IAlterDigitalTwinStateRequest : IGraphSerializable
{
	IDigitalTwinState State { get; }
}
#pragma warning restore CS1591
