/*
 * Evse reference: a required long Id and an optional ConnectorId.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IEvse : IGraphSerializable
{
    long? ConnectorId { get; }
    long Id { get; }
}
