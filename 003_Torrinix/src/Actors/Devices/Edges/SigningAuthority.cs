/*
 * Defines an incoming edge record identified by the fixed relationship tag
 * "Actors/Devices/SigningAuthority" under the JSON key and XML element "r". It stores no fields of
 * its own, so its constructors, JSON writer, PrintMembers, Equals and GetHashCode only forward to
 * EdgeIn. The type-specific parts are the XML element name and namespace and the printed type
 * name.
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

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SigningAuthority")]
public sealed record SigningAuthority : EdgeIn, ISigningAuthority, IEquatable<SigningAuthority>
{
    [JsonPropertyName("r")]
    [XmlElement("r")]
    public override string Relationship => "Actors/Devices/SigningAuthority";

    /// <summary>
    /// A distinct contract keeps a SigningAuthority from comparing equal to a different
    /// EdgeIn-derived record with identical inherited data.
    /// </summary>
    protected override Type EqualityContract => typeof(SigningAuthority);

    public SigningAuthority(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId) : base(id, relatedPartitionKey, sinkId, vertexId) { }

    // Deserialization Constructor(s)

    internal SigningAuthority(JsonElement json) : base(json) { }

    internal SigningAuthority(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

    // JsonSerializer

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    // XmlSerializer

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "SigningAuthority", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes have to be written between the start tag and any child element, or XmlWriter
        // raises an InvalidOperationException.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    // Formatting

    public override string ToString()
    {
        var builder = new StringBuilder();

        builder.Append("SigningAuthority");
        builder.Append(" { ");
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');

        return builder.ToString();
    }

    // PrintMembers

    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    // Equality

    public bool Equals(SigningAuthority? other) => ReferenceEquals(this, other) || base.Equals(other);
    /// <summary>
    /// Hashing defers to the base because no fields are added here, which keeps hash codes
    /// consistent with Equals.
    /// </summary>
    public override int GetHashCode() => base.GetHashCode();

    /// <summary>
    /// Copy constructor used by with-expressions; with no state of its own it only forwards to the
    /// base copy.
    /// </summary>
    private SigningAuthority(SigningAuthority original) : base(original) { }
}
