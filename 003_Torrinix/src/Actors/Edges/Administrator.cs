using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Edges;

/// <summary>
/// The XML namespace and type name here match the element name written by ToXmlAsync, so serializer
/// metadata and hand-written output agree.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "Administrator")]
public sealed record Administrator
    : ActorRole,
        IAdministrator
{
    /// <summary>
    /// Pins the equality contract to this exact type, so an Administrator never compares equal to
    /// another role with the same ids.
    /// </summary>
    protected override Type EqualityContract => typeof(Administrator);

    public Administrator(Guid id,
        string relatedPartitionKey,
        Guid sinkId,
        Guid vertexId)
        : base(id,
               relatedPartitionKey,
               sinkId,
               vertexId)
    {
    }

    /// <summary>
    /// Internal so that JSON parsing goes through the AdministratorJsonSerializer extensions or the
    /// role switch.
    /// </summary>
    internal Administrator(JsonElement json)
        : base(json)
    {
    }

    internal Administrator(XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr)
        : base(xmlElement,
               defaultPrefix,
               nsmgr)
    {
    }

    /// <summary>
    /// Adds nothing beyond the base fields; the role is carried by Relationship.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix lets the writer pick or reuse the prefix already bound to this namespace.
        await writer.WriteStartElementAsync(
                        null,
                        "Administrator",
                        "urn:ieee:std:2030.5:ns")
                    .ConfigureAwait(false);
        // Attributes must be written before child elements, because XmlWriter cannot add
        // attributes once element content has started.
        await WriteXmlAttributesAsync(writer)
           .ConfigureAwait(false);

        await WriteXmlElementsAsync(writer)
           .ConfigureAwait(false);

        await writer.WriteEndElementAsync()
                    .ConfigureAwait(false);
    }

    /// <summary>
    /// This value is the tag that GetActorRole and GetActorRoleFromElement switch on, so changing
    /// it breaks reading back stored links.
    /// </summary>
    [JsonPropertyName("r")]
    [XmlElement("r")]
    public override string Relationship => "Actors/Administrator";

    /// <summary>
    ///     Returns a string that represents the current object.
    /// </summary>
    /// <returns>
    ///     A string that represents the current object.
    /// </returns>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(Administrator));
        builder.Append(" { ");
        // The separating space is added only when PrintMembers wrote something, giving
        // "Administrator { }" when there are no members.
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');

        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <summary>
    ///     Serves as the default hash function.
    /// </summary>
    /// <returns>
    ///     A hash code for the current object.
    /// </returns>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <summary>
    ///     Determines whether the specified object is equal to the current object.
    /// </summary>
    /// <param name="other">The object to compare with the current object.</param>
    /// <returns>
    ///     <see langword="true" /> if the specified object  is equal to the current object;
    ///     otherwise, <see langword="false" />.
    /// </returns>
    public bool Equals(Administrator? other)
    {
        // The reference check short-circuits the common self-compare before the base compares
        // fields and EqualityContract.
        return ReferenceEquals(this,
                   other)
            || base.Equals(other);
    }
}
