/*
 * Named component instance tied to an IEvse; IEventData and IMessageInfo both refer to it.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IComponent : IGraphSerializable
{
    string Name { get; }
    string Instance { get; }
    IEvse Evse { get; }
}
