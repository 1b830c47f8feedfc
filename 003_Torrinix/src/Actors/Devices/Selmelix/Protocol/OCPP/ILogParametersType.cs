/*
 * RemoteLocation string plus optional OldestTimestamp and LatestTimestamp bounds for a log.
 */
using System;
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface ILogParametersType : IGraphSerializable
{
    DateTimeOffset? LatestTimestamp { get; }
    DateTimeOffset? OldestTimestamp { get; }
    string RemoteLocation { get; }
}
