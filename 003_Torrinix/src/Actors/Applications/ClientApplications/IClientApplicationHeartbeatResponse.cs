using System;
using System.Text.Json.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors.Applications.ClientApplications;

/// <summary>
/// Represents a response sent as a result of a client application heartbeat.
/// </summary>
public interface IClientApplicationHeartbeatResponse : IGraphSerializable
{
    /// <summary>
    /// Gets the current time.
    /// </summary>
    DateTimeOffset CurrentTime { get; }
}
