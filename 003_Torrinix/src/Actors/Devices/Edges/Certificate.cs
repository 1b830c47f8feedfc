/*
 * Defines an outgoing edge record whose only content of its own is the fixed relationship tag
 * "Actors/Devices/Certificate". Construction, JSON output, member printing, equality and hashing
 * all defer to EdgeOut. What it adds is the XML element name and namespace, the type name shown by
 * ToString, and its own equality contract.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph.Edges;

namespace Torrinix.Actors.Devices.Edges;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "Certificate")]
public sealed record Certificate : EdgeOut, ICertificate, IEquatable<Certificate>
{
    [JsonPropertyName("r")]
    [XmlElement("r")]
    public override string Relationship => "Actors/Devices/Certificate";

    /// <summary>
    /// Records compare EqualityContract, so a Certificate does not equal another EdgeOut-derived
    /// record that holds the same inherited values.
    /// </summary>
    protected override Type EqualityContract => typeof(Certificate);

    public Certificate(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId) : base(id, relatedPartitionKey, sinkId, vertexId) { }

    // Deserialization Constructor(s)

    internal Certificate(JsonElement json) : base(json) { }

    internal Certificate(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

    // JsonSerializer

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    // XmlSerializer

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "Certificate", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written right after the start tag, and XmlWriter throws if one
        // follows child content, so this call must stay before the elements.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    // Formatting

    public override string ToString()
    {
        var builder = new StringBuilder();

        builder.Append("Certificate");
        builder.Append(" { ");
        // A trailing space is added only when PrintMembers wrote something, which gives
        // "Certificate { members }" or, with none, "Certificate { }".
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');

        return builder.ToString();
    }

    // PrintMembers

    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    // Equality

    public bool Equals(Certificate? other) => ReferenceEquals(this, other) || base.Equals(other);
    public override int GetHashCode() => base.GetHashCode();

    private Certificate(Certificate original) : base(original) { }
}
