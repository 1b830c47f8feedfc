using System;
using System.Text.Json.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors.Applications.ClientApplications;

/// <summary>
/// Represents a request to send a heartbeat from a client application.
/// </summary>
public interface IClientApplicationHeartbeatRequest : IGraphSerializable
{
    /// <summary>
    /// Gets the current time.
    /// </summary>
    DateTimeOffset CurrentTime { get; }
}
