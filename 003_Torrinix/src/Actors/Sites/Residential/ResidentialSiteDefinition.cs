/*
 * Carries the fields a caller supplies to create a residential site, without an id, owner or role
 * scopes; CollectionRequest.AddAsync adds the id and owner when it builds the ResidentialSite. It
 * can be built directly or read from JSON or XML through internal constructors used by the
 * definition serializer classes. All parsing, printing, hashing and equality go to SiteDefinition.
 */
using Torrinix.GeoEncoding;
using Torrinix.GeoEncoding.Azure;
using Torrinix.Graph;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Sites.Residential;

/// <summary>
/// Represents the definition of <see cref="ResidentialSite"/> resource.
/// </summary>
[XmlType(TypeName = "ResidentialSiteDefinition", Namespace = "urn:ieee:std:2030.5:ns")]
[SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
public sealed record ResidentialSiteDefinition : SiteDefinition, IResidentialSiteDefinition, IEquatable<ResidentialSiteDefinition>
{
    /// <summary>
    /// Initializes an instance of the <see cref="ResidentialSiteDefinition"/> class.
    /// </summary>
    /// <inheritdoc/>
    public ResidentialSiteDefinition(
         IGeometry location,
         string name,
         IAddress? address = null,
         double? area = null,
         string? description = null,
         IEnumerable<int>? elevation = null,
         string? entityType = null,
         IEnumerable<IGeometry>? geocodePoints = null,
         IEnumerable<string>? hashTags = null,
         bool? isRemoved = null,
         DateTimeOffset? removedDate = null,
         UnitOfArea? unitOfArea = null)
        : base(
            location,
            name,
            address,
            area,
            description,
            elevation,
            entityType,
            geocodePoints,
            hashTags,
            isRemoved,
            removedDate,
            unitOfArea)
    {
    }

    /// <summary>
    /// SiteDefinition does the parsing; ResidentialSiteDefinitionJsonSerializer calls this
    /// constructor.
    /// </summary>
    internal ResidentialSiteDefinition(JsonElement json)
        :
        base(json)
    {
    }

    /// <summary>
    /// ResidentialSiteDefinitionXmlSerializer calls this constructor, filling in "ns" and a default
    /// manager when the caller passes null.
    /// </summary>
    internal ResidentialSiteDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        :
        base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("ResidentialSiteDefinition");
        builder.Append(" { ");
        // The output is "ResidentialSiteDefinition { }" when the base prints no members.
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

    public bool Equals(ResidentialSiteDefinition? other)
    {
        // A reference-equal instance returns true at once; otherwise comparison is left to
        // SiteDefinition.
        return (object)this == other || base.Equals(other);
    }

    /// <summary>
    /// This is the copy constructor for with-expressions.
    /// </summary>
    private ResidentialSiteDefinition(ResidentialSiteDefinition original)
        :
        base(original)
    {
    }
}
