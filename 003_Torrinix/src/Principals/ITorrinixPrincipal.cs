/*
 * Principal vertex that adds the tenant id, serialized as tid.
 */
using Torrinix.Graph.Vertices;
using System;
using System.Text.Json.Serialization;

namespace Torrinix.Principals;

public interface ITorrinixPrincipal : IVertex
{
    [JsonPropertyName("tid")]
    Guid TenantId { get; }
}
