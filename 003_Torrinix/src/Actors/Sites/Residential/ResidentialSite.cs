/*
 * Converts a residential site between the in-memory record, JSON and XML in the
 * urn:ieee:std:2030.5:ns namespace, passing all field handling to Site. Instances come from the
 * public constructor, as in CollectionRequest.AddAsync, or from the internal JSON and XML
 * constructors that the serializer extension classes call. Writing goes out through ToJson and
 * ToXmlAsync.
 */
using Torrinix.GeoEncoding;
using Torrinix.GeoEncoding.Azure;
using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;
using Microsoft.Extensions.Logging;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Sites.Residential;

/// <summary>
/// Represents a device that represents an aggregation of customers with a demarcated boundary.
/// </summary>
[SuppressMessage("Style", "IDE0010:Add missing cases", Justification = "<Pending>")]
[XmlType(TypeName = "ResidentialSite", Namespace = "urn:ieee:std:2030.5:ns")]
[SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
public sealed record ResidentialSite : Site, IResidentialSite, IEquatable<ResidentialSite>
{
    /// <summary>
    /// Initializes an instance of the <see cref="ResidentialSite"/> class.
    /// </summary>
    public ResidentialSite(
        Guid id,
        IGeometry location,
        string name,
        Guid ownerId,
        IAddress? address = null,
        double? area = null,
        string? description = null,
        IEnumerable<int>? elevation = null,
        string? entityType = null,
        IEnumerable<IGeometry>? geocodePoints = null,
        IEnumerable<string>? hashTags = null,
        bool? isRemoved = null,
        DateTimeOffset? removedDate = null,
        IRoleScopes? roleScopes = null,
        UnitOfArea? unitOfArea = null)
        : base(
            id,
            location,
            name,
            ownerId,
            address,
            area,
            description,
            elevation,
            entityType,
            geocodePoints,
            hashTags,
            isRemoved,
            removedDate,
            roleScopes,
            unitOfArea)
    {
    }

    /// <summary>
    /// Site parses every field. The constructor is internal, so code outside the assembly reads
    /// JSON through ResidentialSiteJsonSerializer.GetResidentialSite.
    /// </summary>
    internal ResidentialSite(JsonElement json)
        :
        base(json)
    {
    }

    /// <summary>
    /// The prefix and namespace manager are passed to Site, which uses them to resolve the child
    /// elements it reads.
    /// </summary>
    internal ResidentialSite(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        :
        base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        // Adds nothing of its own, so the JSON form is exactly what Site writes.
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "ResidentialSite", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // XmlWriter requires attributes to come before any child content, so the attributes must
        // be written before WriteXmlElementsAsync.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Closes the ResidentialSite element opened above; each start needs exactly one matching
        // end.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The type discriminator is serialized under the "pk" name in both JSON and XML.
    /// </summary>
    [JsonPropertyName("pk")]
    [XmlElement("pk")]
    public override string Type => "Actors/Sites/Residential/ResidentialSite";

    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("ResidentialSite");
        builder.Append(" { ");
        // When PrintMembers returns false, the result is "ResidentialSite { }" with no extra
        // space; otherwise members are followed by a space before the brace.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public bool Equals(ResidentialSite? other)
    {
        // The reference check returns true for the same instance without a member comparison, and
        // a null other falls through to base.Equals.
        return (object)this == other || base.Equals(other);
    }

    /// <summary>
    /// This is the copy constructor that record with-expressions use.
    /// </summary>
    private ResidentialSite(ResidentialSite original)
        :
        base(original)
    {
    }
}
