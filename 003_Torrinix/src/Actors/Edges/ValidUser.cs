using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Edges;

/// <summary>Represents the IEEE 2030.5 ValidUser edge type.</summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ValidUser")]
public sealed record ValidUser : ActorRole, IValidUser
{
    #region Overrides of Record
    /// <inheritdoc />
    protected override Type EqualityContract => typeof(ValidUser);
    #endregion

    #region Constructors

    /// <summary>Initializes a new instance of the <see cref="ValidUser"/> class.</summary>
    /// <param name="id">The ID of the target resource.</param>
    /// <param name="relatedPartitionKey">The partition key of the edge.</param>
    /// <param name="sinkId">The ID of the sink vertex of the edge.</param>
    /// <param name="vertexId">The ID of the source vertex of the edge.</param>
    public ValidUser(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId) :
        base(id,relatedPartitionKey,sinkId,vertexId)
    {
    }

    /// <summary>Initializes a new instance of the <see cref="ValidUser"/> class.</summary>
    /// <param name="json">The <see cref="JsonElement"/> containing the JSON object.</param>
    internal ValidUser(JsonElement json)
        : base(json)
    {
    }

    /// <summary>Initializes a new instance of the <see cref="ValidUser"/> class.</summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> containing the XML object.</param>
    /// <param name="defaultPrefix">The XML namespace prefix for the element.</param>
    /// <param name="nsmgr">An instance of the <see cref="XmlNamespaceManager"/> class.</param>
    internal ValidUser(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        :
        base(xmlElement, defaultPrefix, nsmgr)
    {
    }
    #endregion

    #region Methods

    #region Overrides of Json 
    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // No members are added beyond the base, so the JSON shape is the same as for any ActorRole
        // edge. Relationship is the value that tells the edge types apart.
        base.ToJson(writer);
    }
    #endregion

    #region Overrides of Xml

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element is written in the IEEE 2030.5 namespace with a null prefix, so the writer
        // either reuses a prefix already in scope for that namespace or emits a default namespace
        // declaration.
        await writer.WriteStartElementAsync(null, "ValidUser", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must come before any child element. Once element content has been written,
        // the writer can no longer add attributes to the start tag.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // This closes only the element opened above. Base writers must leave their own elements
        // balanced so this end tag matches the ValidUser start.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    #endregion
    #endregion

    #region Properties

    /// <inheritdoc />
    [JsonPropertyName("r"), XmlElement("r")]
    public override string Relationship => "Actors/ValidUser";
    #endregion

    #region Overrides of Object

    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("ValidUser");
        builder.Append(" { ");
        // When PrintMembers returns true it has printed at least one member, so a space goes
        // before the closing brace, giving "ValidUser { ... }". With no members the output is
        // "ValidUser {}".
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // The hash comes from the base only. That matches Equals, which adds no members of its
        // own.
        return base.GetHashCode();
    }

    /// <inheritdoc />
    public bool Equals(ValidUser? other)
    {
        // The reference check avoids comparing members when both sides are the same instance.
        // Equality past that point rests on the base members and on EqualityContract matching.
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    /// <summary>Initializes a new instance of the <see cref="ValidUser"/> class.</summary>
    /// <param name="original">The original instance.</param>
    private ValidUser(ValidUser original)
        : base(original)
    {
    }
    #endregion
}
