using System;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.CodeGeneration;
using Torrinix.Graph;
using Torrinix.Graph.Edges;

namespace Torrinix.Actors.Applications.Edges;

/// <summary>
/// Represents a service principal edge going out from an application.
/// </summary>
[AddTypeDiscriminator]
public interface IServicePrincipal : IEdgeOut
{
    /// <summary>
    /// Gets the tenant identifier.
    /// </summary>
    [JsonPropertyName("tid")]
    Guid TenantId { get; }
}
