using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors;

/// <summary>
/// Defines the contract for a virtual actor definition containing core configuration information.
/// </summary>
public interface IVirtualActorDefinition : IGraphSerializable
{
    /// <summary>
    /// Gets the description of the virtual actor.
    /// </summary>
    string Description { get; }

    /// <summary>
    /// Gets the tags associated with the virtual actor.
    /// </summary>
    IReadOnlyList<string> HashTags { get; }

    /// <summary>
    /// Gets a value indicating whether the virtual actor is removed.
    /// </summary>
    [JsonPropertyName("isRemoved")]
    bool? IsRemoved { get; }

    /// <summary>
    /// Gets the name of the entity.
    /// </summary>
    [JsonPropertyName("name")]
    string Name { get; }

    /// <summary>
    /// Gets the date when the item was removed.
    /// </summary>
    [JsonPropertyName("removedDate")]
    DateTimeOffset? RemovedDate { get; }
}
