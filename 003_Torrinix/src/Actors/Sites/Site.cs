/*
 * Site is an abstract record that adds a site's area, unit of area, address, elevation, entity
 * type, geocode points and location to the members its VirtualActor base holds. Instances are
 * built from plain arguments, from a JsonElement or from an XmlElement, and each constructor lets
 * the base constructor fill the shared members first. ToJson and WriteXmlElementsAsync write the
 * base members and then this record's members in the same fixed order. Equals and GetHashCode both
 * combine the base result with a structural compare of the single-valued members and an
 * element-by-element compare of the two lists, so these two methods must cover the same members.
 */
using System.Collections;
using System.Collections.Immutable;
using Torrinix.GeoEncoding;
using Torrinix.GeoEncoding.Azure;
using System.Text;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph.Vertices;
using System.Text.Json.Serialization;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Torrinix.Actors.Sites;

/// <summary>
/// Defines an immutable record which describes a site.
/// </summary>
[XmlType("Site", Namespace = "urn:ieee:std:2030.5:ns")]
public abstract record Site : VirtualActor, ISite, IEquatable<Site>
{
    protected Site(Guid id, IGeometry location, string name, Guid ownerId, IAddress? address = null, double? area = null, string? description = null, IEnumerable<int>? elevation = null, string? entityType = null, IEnumerable<IGeometry>? geocodePoints = null, IEnumerable<string>? hashTags = null, bool? isRemoved = null, DateTimeOffset? removedDate = null, IRoleScopes? roleScopes = null, UnitOfArea? unitOfArea = null)
        : base(id, name, ownerId, description, hashTags, isRemoved, removedDate, roleScopes)
    {
        Area = area;
        UnitOfArea = unitOfArea;
        Address = address;
        // ToImmutableArray copies the caller's sequence, so changing that sequence later does not
        // change this record; a null argument stays null through the ?. operator.
        Elevation = elevation?.ToImmutableArray();
        EntityType = entityType;
        GeocodePoints = geocodePoints?.ToImmutableArray();
        Location = location;
    }

    /// <summary>
    /// Every optional member is read with a TryGet helper. Location is the only member read with
    /// GetGeometry, which makes it the one member this constructor treats as required.
    /// </summary>
    protected Site(JsonElement json) : base(json)
    {
        Address = json.TryGetAddress("address");
        Area = json.TryGetDouble("area");
        Elevation = json.TryGetInt32Array("elevation");
        EntityType = json.TryGetString("entityType");
        GeocodePoints = json.TryGetGeometryArray("geocodePoints");
        Location = json.GetGeometry("location");
        UnitOfArea = json.TryGetUnitOfArea("unitOfArea");
    }

    protected Site(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
        // Address, GeocodePoints, Location and UnitOfArea are looked up with an empty prefix,
        // while Area, Elevation and EntityType use defaultPrefix.
        Address = xmlElement.TryGetAddressFromElement("address", "", nsmgr);
        Area = xmlElement.TryGetDoubleFromElement("area", defaultPrefix, nsmgr);
        Elevation = xmlElement.TryGetInt32ArrayFromElement("elevation", defaultPrefix, nsmgr);
        EntityType = xmlElement.TryGetStringFromElement("entityType", defaultPrefix, nsmgr);
        GeocodePoints = xmlElement.TryGetGeometryArrayFromElement("geocodePoints", "", nsmgr);
        Location = xmlElement.GetGeometryFromElement("location", "", nsmgr);
        UnitOfArea = xmlElement.TryGetUnitOfAreaFromElement("unitOfArea", "", nsmgr);
    }

    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // The base members are written first, so the site's fields always follow them in the
        // output. Location is the only member written with WriteObject instead of a SafeWrite
        // helper.
        base.ToJson(writer);
        writer.SafeWriteDouble("area", Area);
        writer.SafeWriteEnum("unitOfArea", UnitOfArea);
        writer.SafeWriteObject("address", Address);
        writer.SafeWriteInt32Array("elevation", Elevation);
        writer.SafeWriteString("entityType", EntityType);
        writer.SafeWriteObjectArray("geocodePoints", GeocodePoints);
        writer.WriteObject("location", Location);
    }

    /// <inheritdoc/>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // This follows the same member order as ToJson. Each element is written with null passed
        // for both the prefix and the namespace arguments.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("area", null, null, Area).ConfigureAwait(false);
        await writer.SafeWriteEnumToElementAsync("unitOfArea", null, null, UnitOfArea).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("address", null, null, Address).ConfigureAwait(false);
        await writer.SafeWriteInt32ArrayToElementAsync("elevation", null, null, Elevation).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("entityType", null, null, EntityType).ConfigureAwait(false);
        await writer.SafeWriteObjectArrayToElementAsync("geocodePoints", null, null, GeocodePoints).ConfigureAwait(false);
        await writer.WriteObjectToElementAsync("location", null, null, Location).ConfigureAwait(false);
    }

    /// <summary>
    /// Indicates the <b>approximate</b> area that is covered by this <see cref="ISite"/>.
    /// </summary>
    [XmlElement("area")]
    [JsonPropertyName("area")]
    public double? Area
    {
        get;
        init;
    }

    /// <summary>
    /// The unit of area of the <b>virtual entity</b>.
    /// </summary>
    [XmlElement("unitOfArea")]
    [JsonPropertyName("unitOfArea")]
    public UnitOfArea? UnitOfArea
    {
        get;
        init;
    }

    /// <inheritdoc/>
    [XmlElement("address")]
    [JsonPropertyName("address")]
    public IAddress? Address
    {
        get;
        init;
    }

    /// <summary>
    /// A list of meters above or bellow mean sea level. If there
    /// are two elements, the first element is the minimum value and the second
    /// element is the maximum value.
    /// </summary>
    [XmlElement("elevation")]
    [JsonPropertyName("elevation")]
    public IReadOnlyList<int>? Elevation
    {
        get;
        init;
    }

    /// <summary>
    /// Identifies the entity type of area being controlled. Options could include, but are not limited to: “Subdivision”, “NeighborHood”, “Zone”, “City”, “MarketArea”, “Territory”, etc.
    /// </summary>
    [XmlElement("entityType")]
    [JsonPropertyName("entityType")]
    public string? EntityType
    {
        get;
        init;
    }

    /// <inheritdoc/>
    [XmlElement("geocodePoints")]
    [JsonPropertyName("geocodePoints")]
    public IReadOnlyList<IGeometry>? GeocodePoints
    {
        get;
        init;
    }

    /// <inheritdoc/>
    [XmlElement("location")]
    [JsonPropertyName("location")]
    public IGeometry Location
    {
        get;
        init;
    }

    /// <inheritdoc/>
    protected override Type EqualityContract => typeof(Site);

    /// <inheritdoc/>
    public virtual bool Equals(Site? other)
    {
        // Evaluation stops at the first failing test, so a null other or a base mismatch skips the
        // rest. Boxing the tuple as IStructuralEquatable compares its five items one by one with
        // StructuralEqualityComparer. The two lists go through AreSequenceEqual instead.
        return other is not null
            && base.Equals(other)
            && ((IStructuralEquatable)(Area, UnitOfArea, Address, EntityType, Location)).Equals((other.Area, other.UnitOfArea, other.Address, other.EntityType, other.Location), StructuralComparisons.StructuralEqualityComparer)
            && Elevation.AreSequenceEqual(other.Elevation)
            && GeocodePoints.AreSequenceEqual(other.GeocodePoints)
        ;
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        // The base hash is scaled and the parts are added together. For example, a base hash of 2
        // contributes 33555238 before the tuple and list hashes are added. Any member used in
        // Equals must also be hashed here, or equal records could hash differently.
        return (base.GetHashCode() * 16777619)
#pragma warning disable SA1118
            + ((IStructuralEquatable)(Area, UnitOfArea, Address, EntityType, Location)).GetHashCode(StructuralComparisons.StructuralEqualityComparer)
#pragma warning restore SA1118            
            + Elevation.GetSequentalHashCode()
            + GeocodePoints.GetSequentalHashCode()
        ;
    }

    /// <inheritdoc/>
    public override string ToString()
    {
        var builder = new StringBuilder();
        // The type name is fixed, so a derived record that does not override ToString is printed
        // with the name Site.
        builder.Append(nameof(Site));
        builder.Append(" { ");
        // The space before the closing brace depends on PrintMembers returning true.
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder)
    {
        // The separating comma is added only when the base actually printed members.
        if (base.PrintMembers(builder))
            builder.Append(", ");
        // If Area or UnitOfArea is null, Nullable ToString returns an empty string, so the output
        // reads "Area = , ".
        builder.Append("Area"); builder.Append(" = "); builder.Append(Area.ToString()); builder.Append(", ");
        builder.Append("UnitOfArea"); builder.Append(" = "); builder.Append(UnitOfArea.ToString()); builder.Append(", ");
        builder.Append("Address"); builder.Append(" = "); builder.Append(Address); builder.Append(", ");
        builder.Append("Elevation"); builder.Append(" = "); builder.Append(Elevation); builder.Append(", ");
        builder.Append("EntityType"); builder.Append(" = "); builder.Append(EntityType); builder.Append(", ");
        builder.Append("GeocodePoints"); builder.Append(" = "); builder.Append(GeocodePoints); builder.Append(", ");
        builder.Append("Location"); builder.Append(" = "); builder.Append(Location);
        // This always returns true, so ToString always adds the space before the closing brace.
        return true;
    }
}
