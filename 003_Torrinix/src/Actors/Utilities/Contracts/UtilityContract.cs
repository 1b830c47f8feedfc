using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;
using System.Collections;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Utilities.Contracts;

/// <summary>
/// Represents a utility contract by name.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "UtilityContract")]
public sealed record UtilityContract
    : Vertex, IUtilityContract
{
    /// <summary>
    /// Initializes a new instance of the <see cref="UtilityContract"/> class.
    /// </summary>
    /// <param name="id">The id of the vertex.</param>
    /// <param name="name">The name of the entity.</param>
    /// <param name="description">The details about the attribute, if applicable.</param>
    /// <param name="hashTags">List of hashed tags associated with this vertex, if applicable.</param>
    /// <param name="isRemoved">True if removed; false otherwise.</param>
    /// <param name="removedDate">The removed date.</param>
    public UtilityContract(Guid id, string name, string? description = null,
        IEnumerable<string>? hashTags = null, bool? isRemoved = null, DateTimeOffset? removedDate = null)
        : base(id)
    {
        Description = description;
        // The tags are copied into an immutable array, so later changes to the caller's sequence
        // do not affect this record; null stays null and does not become an empty list.
        HashTags = hashTags?.ToImmutableArray();
        IsRemoved = isRemoved;
        Name = name;
        RemovedDate = removedDate;
    }

    /// <inheritdoc />
    internal UtilityContract(JsonElement json)
        : base(json)
    {
        Description = json.TryGetString("description");
        HashTags = json.TryGetStringArray("hashTags");
        IsRemoved = json.TryGetBoolean("isRemoved");
        // Name is the required member, so a JSON payload that lacks "name" fails here, while the
        // other members fall back to null.
        Name = json.GetString("name");
        RemovedDate = json.TryGetDateTimeOffset("removedDate");
    }

    /// <inheritdoc />
    internal UtilityContract(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    { 
        // XML lookups resolve names under the default prefix through nsmgr, so the manager must
        // map that prefix to the namespace of the document.
        Description = xmlElement.TryGetStringFromElement("description", defaultPrefix, nsmgr);
        HashTags = xmlElement.TryGetStringArrayFromElement("hashTags", defaultPrefix, nsmgr);
        IsRemoved = xmlElement.TryGetBooleanFromElement("isRemoved", defaultPrefix, nsmgr);
        // As with JSON, only the name element is mandatory when reading XML.
        Name = xmlElement.GetStringFromElement("name", defaultPrefix, nsmgr);
        RemovedDate = xmlElement.TryGetDateTimeOffsetFromElement("removedDate", defaultPrefix, nsmgr);
    }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Base members are written before the contract members, inside an object the caller has
        // already opened.
        base.ToJson(writer);

        writer.SafeWriteString("description", Description);
        writer.SafeWriteStringArray("hashTags", HashTags);
        writer.SafeWriteBoolean("isRemoved", IsRemoved);
        writer.WriteString("name", Name);
        writer.SafeWriteDateTimeOffset("removedDate", RemovedDate);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element is written in the same namespace as the XmlType attribute on this class, so
        // the XML it writes can be read back as this type.
        await writer.WriteStartElementAsync(prefix: null, localName: "UtilityContract",
            ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // Attributes have to be written before any child element, because once content is written
        // an XmlWriter can no longer add attributes to the open element.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Base elements come first; if the receiving side reads a schema sequence, this element
        // order must stay fixed.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);

        // Passing a null prefix and namespace lets the child elements inherit the UtilityContract
        // namespace from their parent.
        await writer.SafeWriteStringToElementAsync("description", null, null, Description).ConfigureAwait(false);
        await writer.SafeWriteStringArrayToElementAsync("hashTags", null, null, HashTags).ConfigureAwait(false);
        await writer.SafeWriteBooleanToElementAsync("isRemoved", null, null, IsRemoved).ConfigureAwait(false);
        // Name is written unconditionally, while the Safe writers are expected to omit null
        // optional members.
        await writer.WriteStringToElementAsync("name", null, null, Name).ConfigureAwait(false);
        await writer.SafeWriteDateTimeOffsetToElementAsync("removedDate", null, null, RemovedDate).ConfigureAwait(false);
    }

    /// <inheritdoc />
    [JsonPropertyName("pk")]
    [XmlElement("pk")]
    public override string Type => "Actors/Utilities/Contracts/UtilityContract";

    /// <summary>
    /// Gets the details about the contract, if applicable.
    /// </summary>
    [JsonPropertyName("description")]
    [XmlElement("description")]
    public string? Description { get; init; }

    /// <summary>
    /// Gets the hashed tags associated with this vertex, if applicable.
    /// </summary>
    [JsonPropertyName("hashTags")]
    [XmlElement("hashTags")]
    public IReadOnlyList<string>? HashTags { get; init; }

    /// <summary>
    /// Gets whether the contract has been removed.
    /// </summary>
    [JsonPropertyName("isRemoved")]
    [XmlElement("isRemoved")]
    public bool? IsRemoved { get; init; }

    /// <summary>
    /// Gets the name of the contract.
    /// </summary>
    [JsonPropertyName("name")]
    [XmlElement("name")]
    public string Name { get; init; }

    /// <summary>
    /// Gets the removed date.
    /// </summary>
    [JsonPropertyName("removedDate")]
    [XmlElement("removedDate")]
    public DateTimeOffset? RemovedDate { get; init; }

    /// <inheritdoc />
    public bool Equals(UtilityContract? other)
        => other is not null
            && ((IStructuralEquatable)(Type, Description, IsRemoved, Name, RemovedDate))
                .Equals((other.Type, other.Description, other.IsRemoved, other.Name, other.RemovedDate),
                    StructuralComparisons.StructuralEqualityComparer)
            && EnumerableExtensions.AreSequenceEqual(HashTags, other.HashTags);

    /// <inheritdoc />
    public override int GetHashCode()
        => ((IStructuralEquatable)(Type, Description, IsRemoved, Name, RemovedDate))
            .GetHashCode(StructuralComparisons.StructuralEqualityComparer)
            + EnumerableExtensions.GetSequentalHashCode(HashTags);
}
