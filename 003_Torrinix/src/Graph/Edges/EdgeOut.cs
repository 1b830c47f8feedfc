using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Applications.TorrinixApplications.Edges;
using Torrinix.Actors.Applications.Edges;
using Torrinix.Actors.Companies.Support.Edges;
using Torrinix.Actors.CSIP.Edges;
using Torrinix.Actors.Devices.Selmelix.Edges;
using Torrinix.Actors.Devices.Edges;
using Torrinix.Actors.Edges;
using Torrinix.Actors.Groups.Edges;
using Torrinix.Actors.HesApplications.Edges;
using Torrinix.Actors.SigningAuthorities.Edges;
using Torrinix.Actors.Sites.Edges;
using Torrinix.Actors.Utilities.Edges;
using Torrinix.Actors.Weather.WeatherProvider.Edges;
using Torrinix.Actors.Weather.WeatherStation.Edges;
using Torrinix.Text.Json;
using Torrinix.Principals.ServicePrincipals.Edges;

namespace Torrinix.Graph.Edges;

/// <summary>
/// Describes an edge extending only from this node.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(EdgeOut))]
public abstract record EdgeOut : Edge, IEdgeOut
{
    /// <summary>
    /// Creates a new <see cref="EdgeOut">outbound edge</see> instance.
    /// </summary>
    /// <param name="id">The id of the edge.</param>
    /// <param name="relatedPartitionKey">The partition key where the related vertex is stored.</param>
    /// <param name="sinkId">The target/sink id of the edge.</param>
    /// <param name="vertexId">The id of the node.</param>
    protected EdgeOut(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId) : base(id, relatedPartitionKey)
    {
        VertexId = vertexId;
        SinkId = sinkId;
    }

    /// <summary>
    /// Creates a new edge instance.
    /// </summary>
    /// <param name="json">The specified JSON document to parse the edge from.</param>
    protected EdgeOut(JsonElement json) : base(json)
    {
        // The stored relationship must equal the one this concrete type reports, so a payload made
        // for one kind of edge cannot be rebuilt as another. Relationship is read here, inside the
        // base constructor, so each override must give its value without relying on state the
        // derived constructor sets.
        if (json.GetString("r") != this.Relationship)
        {
            throw new JsonException("Invalid discriminator specified.");
        }

        // "rid" holds the sink (target) id and "pk" holds the originating vertex id, matching the
        // names ToJson writes.
        SinkId = json.GetGuid("rid");
        VertexId = json.GetGuid("pk");
    }

    /// <summary>
    /// Creates a new edge instance.
    /// </summary>
    /// <param name="xmlElement">The XML element to create the entity from.</param>
    /// <param name="defaultPrefix">The default prefix to use.</param>
    /// <param name="nsmgr">The XML namespace manager to use.</param>
    protected EdgeOut(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        // Same discriminator check as the JSON constructor; a mismatch is raised as a
        // JsonException here too, so callers catch one exception type for both formats.
        if (xmlElement.GetStringFromElement("r", defaultPrefix, nsmgr) != Relationship)
        {
            throw new JsonException("Invalid discriminator specified.");
        }

        // Element names mirror the JSON keys: "rid" is the sink and "pk" the originating vertex.
        SinkId = xmlElement.GetGuidFromElement("rid", defaultPrefix, nsmgr);
        VertexId = xmlElement.GetGuidFromElement("pk", defaultPrefix, nsmgr);
    }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Base fields are written first; the three keys below must keep the names the JSON
        // constructor reads back.
        base.ToJson(writer);
        writer.WriteGuid("pk", VertexId);
        writer.WriteString("r", Relationship);
        writer.WriteGuid("rid", SinkId);
    }
        
    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The wrapper element is always named EdgeOut in the smart-energy namespace, whatever the
        // concrete edge type is; the "r" child element is what tells readers which kind to
        // rebuild.
        await writer.WriteStartElementAsync(null, nameof(EdgeOut), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Child elements are written in the same order as the JSON properties: base fields, then
        // "pk", "r" and "rid".
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteGuidToElementAsync("pk", null, null, VertexId).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("r", null, null, Relationship).ConfigureAwait(false);
        await writer.WriteGuidToElementAsync("rid", null, null, SinkId).ConfigureAwait(false);
    }

    /// <summary>
    /// The ID of the vertex/node where the edge originates from.
    /// </summary>
    [JsonPropertyName("pk"), XmlElement("pk")]
    public Guid VertexId { get; init; }

    /// <summary>
    /// The type of relationship we're describing with this payload.
    /// </summary>
    [JsonPropertyName("r"), XmlElement("r")]
    public abstract string Relationship { get; }

    /// <summary>
    /// The ID of the vertex/node where the edge extends to.
    /// </summary>
    [JsonPropertyName("rid"), XmlElement("rid")]
    public Guid SinkId { get; init; }

    /// <inheritdoc />
    [JsonPropertyName("t"), XmlElement("t")]
    public override EdgeType Type => EdgeType.Out;
}
