using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;

namespace Torrinix.Graph.Requests;

/// <inheritdoc />
/// <summary>
///   Delegated token request subclass that requests a user delegated token with resource permissions.
///   A request token is processed by the request processor.
/// </summary>
[XmlType(TypeName = "GraphResourceRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record GraphResourceRequest : GraphTokenRequest, IGraphResourceRequest, IEquatable<GraphResourceRequest>
{
    /// <summary>
    ///     Gets the resource ID.  
    /// </summary>
    ///  <value>
    ///     The resource ID.
    /// </value>
    [JsonPropertyName("tid"), XmlElement("tid")]
    public Guid ResourceId { get; init; }

    /// <summary>
    ///     Gets the partition key.  
    /// </summary>
    ///  <value>
    ///     The partition key.
    /// </value>
    [JsonPropertyName("tpk"), XmlElement("tpk")]
    public string PartitionKey { get; init; }

    /// <inheritdoc />
    public GraphResourceRequest(GraphContainer container, string partitionKey, Guid resourceId) : base(container)
    {
        ResourceId = resourceId;
        PartitionKey = partitionKey;
    }

    /// <inheritdoc />
    internal GraphResourceRequest(JsonElement json) : base(json)
    {
        // The JSON constructor and ToJson use the same "tpk" and "tid" keys as the
        // JsonPropertyName attributes, so a rename must change all three places.
        PartitionKey = json.GetString("tpk");
        ResourceId = json.GetGuid("tid");
    }

    internal GraphResourceRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        // Reads the same "tpk" and "tid" element names written by WriteXmlElementsAsync, using the
        // caller's prefix and namespace manager.
        PartitionKey = xmlElement.GetStringFromElement("tpk", defaultPrefix, nsmgr);
        ResourceId = xmlElement.GetGuidFromElement("tid", defaultPrefix, nsmgr);
    }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // The base members are written first, so "tid" and "tpk" always follow the inherited JSON
        // properties in the output.
        base.ToJson(writer);
        writer.WriteGuid("tid", ResourceId);
        writer.WriteString("tpk", PartitionKey);
    }

    /// <inheritdoc />
    /// <inheritdoc cref="GraphTokenRequest.ToXmlAsync(XmlWriter)"  />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Uses the IEEE 2030.5 namespace declared in the XmlType attribute; changing one without
        // the other makes the written element disagree with the declared type.
        await writer.WriteStartElementAsync(default, "GraphResourceRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // Elements are written after attributes, because an XmlWriter cannot add attributes once
        // child content has started.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    /// <inheritdoc cref="GraphTokenRequest.WriteXmlElementsAsync(XmlWriter)"  />
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Base elements come first, so element order is inherited fields, then "tid", then "tpk";
        // readers that depend on schema order expect this sequence.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteGuidToElementAsync("tid", default!, default!, ResourceId).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("tpk", default!, default!, PartitionKey).ConfigureAwait(false);
    }
}
