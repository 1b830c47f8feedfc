/*
 * Describes a change feed filter resource: which feed kind it watches, the event hub and stream it
 * targets, and an optional filter that may be null.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph;
using System.Text.Json.Serialization;
namespace Torrinix.Filters;

[JsonStringEnum]
public enum ChangeFeedType
{
    Messages,
    Vertices,
    Telemetry
}

public interface IChangeFeedFilterDefinition : IResource
{
    Guid Id { get; }

    [JsonPropertyName("pk")]
    ChangeFeedType ChangeFeedType { get; }

    string EventHubName { get; }

    IFilter? Filter { get; }

    string StreamNamespace { get; }

    Guid StreamId { get; }
}
