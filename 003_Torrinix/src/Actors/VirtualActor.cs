/*
 * Builds the shared base for actor records derived from Vertex, holding a required name and owner
 * id plus an optional description, hash tags, removal flag, removal date and role scopes.
 * Instances are made directly, from a JsonElement or from an XmlElement, and are written back
 * through ToJson or WriteXmlElementsAsync. Each of these paths handles the Vertex part first
 * through base and then the fields declared here, using the same element names for reading and
 * writing. Equality, hashing and ToString replace the record's generated members so that the hash
 * tag list is handled apart from the other fields.
 */
using System.Collections.Immutable;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;

namespace Torrinix.Actors;

/// <summary>Represents a software agent that can be used in the system.</summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "VirtualActor")]
public abstract record VirtualActor :
    Vertex,
    IVirtualActor
{
    /// <summary>
    /// Only name and ownerId are required; every other argument defaults to null, which leaves the
    /// matching optional property unset.
    /// </summary>
    protected VirtualActor(Guid id
        , string name
        , Guid ownerId
        , string? description = null
        , IEnumerable<string>? hashTags = null
        , bool? isRemoved = default
        , DateTimeOffset? removedDate = default
        , IRoleScopes? roleScopes = null)
        : base(id)
    {
        Description = description;
        // A null sequence stays null; otherwise the tags are copied into an ImmutableArray, so
        // later changes to the caller's collection do not reach this record.
        HashTags = hashTags?.ToImmutableArray();
        IsRemoved = isRemoved;
        Name = name;
        RemovedDate = removedDate;
        OwnerId = ownerId;
        RoleScopes = roleScopes;
    }

    /// <summary>
    /// name and ownerId are read with Get helpers and the other fields with TryGet helpers,
    /// matching the nullable properties they fill; the base constructor reads the Vertex fields
    /// first.
    /// </summary>
    protected VirtualActor(JsonElement json) : base(json)
    {
        Description = json.TryGetString("description");
        HashTags = json.TryGetStringArray("hashTags");
        IsRemoved = json.TryGetBoolean("isRemoved");
        Name = json.GetString("name");
        OwnerId = json.GetGuid("ownerId");
        RemovedDate = json.TryGetDateTimeOffset("removedDate");
        // Role scopes are read by their own serializer.
        RoleScopes = RoleScopesJsonSerializer.TryGetRoleScopes(json, "roleScopes");
    }

    /// <summary>
    /// Role scopes are looked up with defaultPrefix, like every other field read here.
    /// </summary>
    protected VirtualActor(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
        Description = xmlElement.TryGetStringFromElement("description", defaultPrefix, nsmgr);
        HashTags = xmlElement.TryGetStringArrayFromElement("hashTags", defaultPrefix, nsmgr);
        IsRemoved = xmlElement.TryGetBooleanFromElement("isRemoved", defaultPrefix, nsmgr);
        Name = xmlElement.GetStringFromElement("name", defaultPrefix, nsmgr);
        OwnerId = xmlElement.GetGuidFromElement("ownerId", defaultPrefix, nsmgr);
        RemovedDate = xmlElement.TryGetDateTimeOffsetFromElement("removedDate", defaultPrefix, nsmgr);
        // This uses the same prefix and namespace manager as the other fields, so role scopes must
        // sit in the same namespace as the rest of the element.
        RoleScopes = RoleScopesXmlSerializer.TryGetRoleScopesFromElement(xmlElement, "roleScopes", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Base fields are written first and the keys match those the JSON constructor reads; the
    /// nullable members go through Safe writers while name and ownerId, which are never null here,
    /// use the plain writers.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        writer.SafeWriteString("description", Description);
        writer.SafeWriteStringArray("hashTags", HashTags);
        writer.SafeWriteBoolean("isRemoved", IsRemoved);
        writer.WriteString("name", Name);
        writer.SafeWriteDateTimeOffset("removedDate", RemovedDate);
        writer.WriteGuid("ownerId", OwnerId);
        writer.SafeWriteObject("roleScopes", RoleScopes);
    }

    /// <summary>
    /// Each await completes before the next starts, so elements are written in this order after the
    /// Vertex elements; the element names match those read by the XML constructor.
    /// </summary>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("description", null, null, Description).ConfigureAwait(false);
        await writer.SafeWriteStringArrayToElementAsync("hashTags", null, null, HashTags).ConfigureAwait(false);
        await writer.SafeWriteBooleanToElementAsync("isRemoved", null, null, IsRemoved).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("name", null, null, Name).ConfigureAwait(false);
        await writer.SafeWriteDateTimeOffsetToElementAsync("removedDate", null, null, RemovedDate).ConfigureAwait(false);
        await writer.WriteGuidToElementAsync("ownerId", null, null, OwnerId).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("roleScopes", null, null, RoleScopes).ConfigureAwait(false);
    }

    /// <summary>
    ///     Optional.
    /// </summary>
    [JsonPropertyName("description")]
    [XmlElement("description")]
    public string? Description { get; init; }

    /// <summary>
    ///     Optional.
    ///     A collection of HashTags that can be utilized by devices and/or clients to more efficiently search for an
    ///     individual actor.
    /// </summary>
    [JsonPropertyName("hashTags")]
    [XmlElement("hashTags")]
    public IReadOnlyList<string>? HashTags { get; init; }

    /// <summary>
    ///     Optional.
    ///     Indicates if the resource has been removed.
    /// </summary>
    [JsonPropertyName("isRemoved")]
    [XmlElement("isRemoved")]
    public bool? IsRemoved { get; init; }

    /// <summary>
    /// Required, unlike the members around it: both parsing constructors read it with a Get helper
    /// and both writers emit it with a plain call.
    /// </summary>
    [JsonPropertyName("name")]
    [XmlElement("name")]
    public string Name { get; init; }

    /// <summary>
    ///     Optional.
    ///     Date and time that this resource was removed
    /// </summary>
    [JsonPropertyName("removedDate")]
    [XmlElement("removedDate")]
    public DateTimeOffset? RemovedDate { get; init; }

    /// <summary>
    ///     Required.
    /// </summary>
    [JsonPropertyName("ownerId")]
    [XmlElement("ownerId")]
    public Guid OwnerId { get; init; }

    /// <summary>
    ///     Optional.
    /// </summary>
    /// <returns>The role scopes for the virtual actor.</returns>
    [JsonPropertyName("roleScopes")]
    [XmlElement("roleScopes")]
    public IRoleScopes? RoleScopes { get; init; }

    /// <summary>
    /// The Vertex part is compared first through base. HashTags is kept out of the tuple because
    /// the tuple's default equality would compare the boxed list itself rather than its elements;
    /// it is handled by AreSequenceEqual instead.
    /// </summary>
    public virtual bool Equals(VirtualActor? other)
    {
        if (other is null || !base.Equals(other)) 
            return false;

        VirtualActor? a = other;

        return (Description, IsRemoved, Name, RemovedDate
                   , OwnerId, RoleScopes)
               .Equals((a.Description, a.IsRemoved, a.Name, a.RemovedDate
                   , a.OwnerId, a.RoleScopes))
               && HashTags.AreSequenceEqual(a.HashTags);
    }

    /// <summary>
    /// This combines the same members that Equals compares, with HashTags hashed by
    /// GetSequentalHashCode, so records that compare equal produce the same hash.
    /// </summary>
    public override int GetHashCode()
    {
        return ((Description, IsRemoved, Name, RemovedDate
                     , OwnerId, RoleScopes)
                   .GetHashCode()
                + HashTags.GetSequentalHashCode());
    }

    /// <summary>
    /// The output takes the form "VirtualActor { &lt;base members&gt;, Description = ..., OwnerId =
    /// ..., RoleScopes = ... }", because PrintMembers always returns true and so a space is always
    /// added before the closing brace.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder builder = new StringBuilder();
        builder.Append("VirtualActor");
        builder.Append(" { ");
        if (PrintMembers(builder)) builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        // A comma is added only when the base printed something, so the list never starts with a
        // separator.
        if (base.PrintMembers(builder))
            builder.Append(", ");
        builder.Append("Description = ");
        builder.Append(this.Description);
        builder.Append(", HashTags = ");
        builder.Append(this.HashTags);
        builder.Append(", IsRemoved = ");
        // A null nullable prints as empty text, so a missing value shows as "IsRemoved = ,".
        builder.Append(this.IsRemoved.ToString());
        builder.Append(", Name = ");
        builder.Append(this.Name);
        builder.Append(", RemovedDate = ");
        builder.Append(this.RemovedDate.ToString());
        builder.Append(", OwnerId = ");
        builder.Append(this.OwnerId.ToString());
        builder.Append(", RoleScopes = ");
        builder.Append(this.RoleScopes);
        return true;
    }
}
