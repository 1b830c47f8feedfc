/*
 * Controls request carrying a Name; IGetControlsResponse holds the matching list type.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IGetControlsRequest : IGraphSerializable
{
    string Name { get; }
}
