namespace Torrinix.Principals.ServicePrincipals.Edges;

using System;
using System.Xml;
using Torrinix.Graph;
using System.Text.Json;
using Torrinix.Graph.Edges;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System.Text.Json.Serialization;

/// <summary>
/// An edge from a service principal to a device
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "Device")]
public sealed record Device : EdgeOut, IDevice
{
    /// <inheritdoc/>
    protected override sealed System.Type EqualityContract => typeof(Device);

    /// <inheritdoc/>
    public Device(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId)
        : base(id, relatedPartitionKey, sinkId, vertexId)
    { }

    /// <summary>
    /// Interprets a <see cref="JsonElement"/> as a <see cref="Device"/>.
    /// </summary>
    /// <param name="json"></param>
    internal Device(JsonElement json) : base(json)
    { }

    /// <summary>
    /// Converts a <see cref="XmlElement"/> to a <see cref="Device"/>.
    /// </summary>
    /// <param name="xmlElement">The XML element to be interpreted as a <see cref="Device"/>.</param>
    /// <param name="defaultPrefix">Specifies a default XML namespace prefix to be applied when serializing the edge.</param>
    /// <param name="nsmgr">Specifies a <see cref="XmlNamespaceManager"/>. Must not be <see langword="null"/>.</param>
    internal Device(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    { }

    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // No extra JSON members exist, so the base writes everything, including the "r"
        // relationship that tells this edge kind apart.
        base.ToJson(writer);
    }

    /// <inheritdoc/>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace must stay in step with the XmlType attribute on this
        // record so that XML round-trips to the same type.
        await writer.WriteStartElementAsync(default, "Device", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written while the start tag is still open, which is why they come
        // before the child elements.
        await base.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    [JsonPropertyName("r")]
    [XmlElement("r")]
    public override string Relationship => "Principals/ServicePrincipals/Device";

    /// <inheritdoc/>
    public override string ToString()
    {
        // Uses this type's own name so the text form reads "Device { ... }" instead of showing the
        // base record name.
        var builder = new System.Text.StringBuilder();
        builder.Append(nameof(Device));
        builder.Append(" { ");
        // The space is appended only when members were printed, so an edge with no printed members
        // reads "Device { }".
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        // There is nothing to add at this level, so the base result is passed on unchanged.
        return base.PrintMembers(builder);
    }

    /// <inheritdoc/>
    public override int GetHashCode() => base.GetHashCode();

    /// <summary>
    /// Determines whether the <paramref name="other"/> instance is equal to this instance.
    /// </summary>
    /// <param name="other">The object to test.</param>
    /// <returns><see langword="true"/> if the objects are equal, <see langword="false"/> otherwise.</returns>
    /// <remarks>Two edges are equal if their property values are all equal and there exist equal payloads.</remarks>
    public bool Equals(Device? other) => object.ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Copy copy constructor.
    /// </summary>
    /// <param name="original">The original instance to copy from.</param>
    private Device(Device original)
        : base(original)
    { }
}
