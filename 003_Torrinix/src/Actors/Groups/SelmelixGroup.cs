using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Groups;

/// <summary>
///     Selmelix group membership.
/// </summary>
[XmlType(TypeName = nameof(SelmelixGroup), Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixGroup
    : VirtualActorGroup, ISelmelixGroup
{
    /// <inheritdoc />
    protected override Type EqualityContract => typeof(SelmelixGroup);

    /// <summary>
    ///     Initializes a new instance of the <see cref="SelmelixGroup" /> class.
    /// </summary>
    /// <param name="id">The id.</param>
    /// <param name="name">The group name.</param>
    /// <param name="ownerId">The OwnerId.</param>
    /// <param name="creationDate">The creation date.</param>
    /// <param name="description">The description of the definition.</param>
    /// <param name="hashTags">The hash Tags associated with the definition.</param>
    /// <param name="isDefault">The DefaultGroup value of the definition.</param>
    /// <param name="isRemoved">The IsRemoved state of the definition.</param>
    /// <param name="removedDate">The RemovedDate of the definition.</param>
    /// <param name="roleScopes">The RoleScopes that apply to the definition.</param>
    public SelmelixGroup(Guid id,
        string name,
        Guid ownerId,
        long? creationDate = default,
        string description = null,
        IEnumerable<string> hashTags = null,
        bool? isDefault = default,
        bool? isRemoved = default,
        DateTimeOffset? removedDate = default,
        IRoleScopes roleScopes = null)
        : base(id, name, ownerId, description, hashTags, isRemoved, removedDate, roleScopes)
    {
        // RoleScopes goes to the base constructor. Only the two fields specific to this type are
        // set here.
        CreationDate = creationDate;
        IsDefault = isDefault;
    }

    /// <summary>
    ///     Initializes a new instance of the <see cref="SelmelixGroup" /> class.
    /// </summary>
    /// <param name="json">The json element.</param>
    internal SelmelixGroup(JsonElement json)
        : base(json)
    {
        CreationDate = json.TryGetInt64("creationDate");
        IsDefault = json.TryGetBoolean("isDefault");
    }

    /// <summary>
    ///     Initializes a new instance of the <see cref="SelmelixGroup" /> class.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The namespace mgr.</param>
    internal SelmelixGroup(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
        CreationDate = xmlElement.TryGetInt64FromElement("creationDate", defaultPrefix, nsmgr);
        IsDefault = xmlElement.TryGetBooleanFromElement("isDefault", defaultPrefix, nsmgr);
    }

    /// <inheritdoc />
    [JsonPropertyName("pk"), XmlElement("pk")]
    public override string Type => "Actors/Groups/SelmelixGroup";

    /// <inheritdoc />
    [JsonPropertyName("creationDate"), XmlElement("creationDate")]
    public long? CreationDate
    {
        get;
        init;
    }

    /// <inheritdoc />
    [JsonPropertyName("isDefault"), XmlElement("isDefault")]
    public bool? IsDefault
    {
        get;
        init;
    }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        // These values follow the base fields in the output. They are the same keys the JSON
        // constructor reads back, so a round trip keeps them.
        writer.SafeWriteInt64("creationDate", CreationDate);
        writer.SafeWriteBoolean("isDefault", IsDefault);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace match the XmlType attribute. Attributes must come before
        // child elements.
        await writer.WriteStartElementAsync(null, nameof(SelmelixGroup), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.SafeWriteInt64ToElementAsync("creationDate", null, null, CreationDate).ConfigureAwait(false);
        await writer.SafeWriteBooleanToElementAsync("isDefault", null, null, IsDefault).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(SelmelixGroup));
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        // The comma is added only when the base printed members. Always returning true makes
        // ToString add a trailing space before the closing brace.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }

        builder.Append(nameof(ISelmelixGroup.CreationDate)).Append(" = ").Append(CreationDate);
        builder.Append(", ").Append(nameof(ISelmelixGroup.IsDefault)).Append(" = ").Append(IsDefault);
        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode() => ((base.GetHashCode() * -1521134295 + EqualityComparer<long?>.Default.GetHashCode(CreationDate)) * -1521134295) + EqualityComparer<bool?>.Default.GetHashCode(IsDefault);
}
