/*
 * Reply to a display message request, carrying a DisplayMessageStatus.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface ISetDisplayMessageResponse : IGraphSerializable
{
    DisplayMessageStatus Status { get; }
}
