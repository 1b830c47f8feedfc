/*
 * Reply to a log request: a LogStatus and a Filename.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IGetLogResponse : IGraphSerializable
{
    string Filename { get; }
    LogStatus Status { get; }
}
