using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Edges;

/// <summary>
/// The XML namespace and type name match the element name written by ToXmlAsync.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "Contributor")]
public sealed record Contributor
    : ActorRole,
        IContributor
{
    /// <summary>
    /// Keeps a Contributor from equalling any other role with identical ids.
    /// </summary>
    protected override Type EqualityContract => typeof(Contributor);

    public Contributor(Guid id,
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
    /// Internal; callers reach this through the ContributorJsonSerializer extensions or the role
    /// switch.
    /// </summary>
    internal Contributor(JsonElement json)
        : base(json)
    {
    }

    internal Contributor(XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr)
        : base(xmlElement,
               defaultPrefix,
               nsmgr)
    {
    }

    /// <summary>
    /// Writes only base fields; the role comes from Relationship.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix reuses whatever prefix is already bound to this namespace in the writer.
        await writer.WriteStartElementAsync(
                        null,
                        "Contributor",
                        "urn:ieee:std:2030.5:ns")
                    .ConfigureAwait(false);
        // Attributes come first, since XmlWriter rejects attributes after child content.
        await WriteXmlAttributesAsync(writer)
           .ConfigureAwait(false);

        await WriteXmlElementsAsync(writer)
           .ConfigureAwait(false);

        await writer.WriteEndElementAsync()
                    .ConfigureAwait(false);
    }

    /// <summary>
    /// This tag is matched by the role readers; renaming it leaves stored Contributor links
    /// unreadable.
    /// </summary>
    [JsonPropertyName("r")]
    [XmlElement("r")]
    public override string Relationship => "Actors/Contributor";

    /// <summary>
    ///     Returns a string that represents the current object.
    /// </summary>
    /// <returns>
    ///     A string that represents the current object.
    /// </returns>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(Contributor));
        builder.Append(" { ");
        // The trailing space appears only when members were printed, giving "Contributor { }" for
        // none.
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
    public bool Equals(Contributor? other)
    {
        // The reference check returns early; the base compares fields and EqualityContract.
        return ReferenceEquals(this,
                   other)
            || base.Equals(other);
    }
}
