/*
 * Log request: the log parameters, a LogType, a RequestId, and an optional retry count and retry
 * interval.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IGetLogRequest : IGraphSerializable
{
    ILogParametersType Log { get; }
    LogType LogType { get; }
    long RequestId { get; }
    int? Retries { get; }
    int? RetryInterval { get; }
}
