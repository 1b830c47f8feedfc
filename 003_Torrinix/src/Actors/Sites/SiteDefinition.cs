/*
 * Models a site as an immutable record and moves it to and from JSON and XML. Values come in
 * through the public constructor, which copies the two sequences into immutable arrays. They can
 * also come in through the internal JSON and XML constructors, which let the base record read
 * shared fields first and then read this record's own members. The writers follow the same
 * pattern: base content first, then area, unit of area, address, elevation, entity type, geocode
 * points and location. Equality and hashing combine the base result with those same seven members,
 * and two static classes expose the internal constructors as extension methods for single values
 * and arrays.
 */
using System.Collections;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.GeoEncoding;
using Torrinix.GeoEncoding.Azure;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Sites;

/// <summary>
/// A real-world site, a place where energy is being produced or consumed.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SiteDefinition")]
public record SiteDefinition : VirtualActorDefinition, ISiteDefinition
{
    ///  <param name="location">Location bounding a site</param>
    ///  <param name="name">Name of this site.</param>
    ///  <param name="address">Physical address of this site (e.g. street address).</param>
    ///  <param name="area">Area of site with units</param>
    ///  <param name="description">Description of this site.</param>
    ///  <param name="elevation">Elevation values of this site.</param>
    ///  <param name="entityType">Type of site entity</param>
    ///  <param name="geocodePoints">Geocoordinates (e.g. latitude  longitude) and an optional elevation.  May include alternative coordinate reference system rather than lat, lon.</param>
    ///  <param name="hashTags">Hash tags of this site.</param>
    ///  <param name="isRemoved">Whether this site has been removed.</param>
    ///  <param name="removedDate">When this site was removed.</param>
    ///  <param name="unitOfArea">Unit of measure of the area.</param>
    public SiteDefinition(
        IGeometry location,
        string? name,
        IAddress? address = default,
        double? area = default,
        string? description = default,
        IEnumerable<int>? elevation = default,
        string? entityType = default,
        IEnumerable<IGeometry>? geocodePoints = default,
        IEnumerable<string>? hashTags = default,
        bool? isRemoved = default,
        DateTimeOffset? removedDate = default,
        UnitOfArea? unitOfArea = default
    )
        : base(name, description, hashTags, isRemoved, removedDate)
    {
        // The two sequence parameters are enumerated once and copied into immutable arrays, so
        // later changes to the caller's sequence do not reach the record; a null sequence stays
        // null rather than becoming an empty array.
        Area = area;
        UnitOfArea = unitOfArea;
        Address = address;
        Elevation = elevation?.ToImmutableArray();
        EntityType = entityType;
        GeocodePoints = geocodePoints?.ToImmutableArray();
        Location = location;
    }

    /// <inheritdoc cref="ISiteDefinition.Area" />
    [JsonPropertyName("area"), XmlElement("area")]
    public double?   Area       { get; init; }
    
    /// <summary>
    /// Unit of measure of the area.
    /// </summary>
    [JsonPropertyName("unitOfArea"), XmlElement("unitOfArea")]
    public UnitOfArea? UnitOfArea { get; init; }
    
    /// <summary>
    /// Physical address of this site (e.g. street address).
    /// </summary>
    [JsonPropertyName("address"), XmlElement("address")]
    public IAddress? Address { get; init; }
    
    /// <summary>
    /// Elevation values of this site.
    /// </summary>
    [JsonPropertyName("elevation"), XmlElement("elevation")]
    public IReadOnlyList<int>? Elevation { get; init; }
    
    /// <summary>
    /// Type of site entity
    /// </summary>
    [JsonPropertyName("entityType"), XmlElement("entityType")]
    public string? EntityType { get; init; }
    
    /// <summary>
    /// Geocoordinates (e.g. latitude  longitude) and an optional elevation.  May include alternative coordinate reference system rather than lat, lon.
    /// </summary>
    [JsonPropertyName("geocodePoints"), XmlElement("geocodePoints")]
    public IReadOnlyList<IGeometry>? GeocodePoints { get; init; }
    
    /// <summary>
    /// Location bounding a site
    /// </summary>
    [JsonPropertyName("location"), XmlElement("location")]
    public IGeometry Location { get; init; }
    
    /// <summary>
    /// Runs after the base constructor has read the shared fields from the same JSON object. Six
    /// members are read with Try helpers, while location alone goes through GetGeometry, the
    /// non-Try getter.
    /// </summary>
    internal SiteDefinition(JsonElement json) : base(json)
    {
        Address = AddressJsonSerializer.TryGetAddress(json, "address");
        Area = json.TryGetDouble("area");
        Elevation = json.TryGetInt32Array("elevation");
        EntityType = json.TryGetString("entityType");
        GeocodePoints = GeometryJsonSerializer.TryGetGeometryArray(json, "geocodePoints");
        Location = GeometryJsonSerializer.GetGeometry(json, "location");
        UnitOfArea = UnitOfAreaJsonSerializer.TryGetUnitOfArea(json, "unitOfArea");
    }
    
    /// <inheritdoc cref="IJsonSerialize.ToJson(Utf8JsonWriter)" />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Base properties are written first, then this record's in a fixed order. This method
        // writes no object start or end itself, so the pairs land in whatever object is open on
        // the writer. Location goes through WriteObject, while every other member uses a SafeWrite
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
    
    /// <inheritdoc cref="IXmlSerialize.ToXmlAsync" />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Attributes must be written before the child elements, because an XmlWriter cannot add
        // attributes once element content has started. Swapping these two calls would make the
        // attribute writes fail.
        await writer.WriteStartElementAsync(default, "SiteDefinition", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
    /// <inheritdoc cref="IXmlSerialize.WriteXmlElementsAsync" />
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Base elements come first, then this record's elements in the same order as the JSON
        // writer. Each is written with default prefix and namespace arguments, so it takes the
        // namespace of the enclosing element.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("area", default, default, Area).ConfigureAwait(false);
        await writer.SafeWriteEnumToElementAsync("unitOfArea", default, default, UnitOfArea).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("address", default, default, Address).ConfigureAwait(false);
        await writer.SafeWriteInt32ArrayToElementAsync("elevation", default, default, Elevation).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("entityType", default, default, EntityType).ConfigureAwait(false);
        await writer.SafeWriteObjectArrayToElementAsync("geocodePoints", default, default, GeocodePoints).ConfigureAwait(false);
        await writer.WriteObjectToElementAsync("location", default, default, Location).ConfigureAwait(false);
    }
    
    /// <summary>
    /// Address, geocode points and unit of area are read with an empty prefix, while
    /// area, elevation, entity type and location use defaultPrefix. Changing either side alters which
    /// namespace each element is looked up in.
    /// </summary>
    internal SiteDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        Address = AddressXmlSerializer.TryGetAddressFromElement(xmlElement, "address", "", nsmgr);
        Area = xmlElement.TryGetDoubleFromElement("area", defaultPrefix, nsmgr);
        Elevation = xmlElement.TryGetInt32ArrayFromElement("elevation", defaultPrefix, nsmgr);
        EntityType = xmlElement.TryGetStringFromElement("entityType", defaultPrefix, nsmgr);
        GeocodePoints = GeometryXmlSerializer.TryGetGeometryArrayFromElement(xmlElement, "geocodePoints", "", nsmgr);
        // As in the JSON constructor, location is the only member read with a non-Try getter.
        Location = GeometryXmlSerializer.GetGeometryFromElement(xmlElement, "location", defaultPrefix, nsmgr);
        UnitOfArea = UnitOfAreaXmlSerializer.TryGetUnitOfAreaFromElement(xmlElement, "unitOfArea", "", nsmgr);
    }

    /// <summary>
    /// Base equality is checked before any of this record's members. The value members are packed
    /// into a tuple and compared through StructuralEqualityComparer, which is applied to each tuple
    /// item in turn. The two list members stay outside the tuple and go through AreSequenceEqual
    /// instead.
    /// </summary>
    public virtual bool Equals(SiteDefinition? other) =>
        other is not null &&
        base.Equals(other) &&
        ((IStructuralEquatable)(Area, UnitOfArea, Address, EntityType, Location)).Equals((other.Area, other.UnitOfArea, other.Address, other.EntityType, other.Location), StructuralComparisons.StructuralEqualityComparer) &&
        Elevation.AreSequenceEqual(other.Elevation) &&
        GeocodePoints.AreSequenceEqual(other.GeocodePoints);

    /// <summary>
    /// Combines the same members that Equals compares, so equal records hash alike. The base hash
    /// is multiplied and the other parts are added; in C#'s default unchecked context any overflow
    /// wraps instead of throwing.
    /// </summary>
    public override int GetHashCode() =>
        base.GetHashCode() * 16777619 +
        ((IStructuralEquatable)(Area, UnitOfArea, Address, EntityType, Location)).GetHashCode(StructuralComparisons.StructuralEqualityComparer) +
        Elevation.GetSequentalHashCode() +
        GeocodePoints.GetSequentalHashCode();
}

/// <summary>
/// Public wrappers over the internal JSON constructor. Each one passes GetSiteDefinition as the
/// factory that the generic object and array helpers call for each element.
/// </summary>
public static class SiteDefinitionJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SiteDefinition GetSiteDefinition(this JsonElement element) =>
        new SiteDefinition(element);

    /// <summary>
    /// Get and TryGet differ only in whether GetObject or TryGetObject locates the named property;
    /// both hand the found element to the single-element overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SiteDefinition? GetSiteDefinition(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetSiteDefinition);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SiteDefinition? TryGetSiteDefinition(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetSiteDefinition);

    /// <summary>
    /// Treats the element itself as the array, with no property lookup.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SiteDefinition>? GetSiteDefinitionArray(this JsonElement element) =>
        element.GetObjectArray(GetSiteDefinition);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SiteDefinition>? GetSiteDefinitionArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetSiteDefinition);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SiteDefinition>? TryGetSiteDefinitionArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetSiteDefinition);
}

/// <summary>
/// Each method replaces a null prefix with "ns" and a null namespace manager with the element's
/// DefaultNamespaceManager(), called here with no prefix argument, before reaching the internal XML
/// constructor.
/// </summary>
public static class SiteDefinitionXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SiteDefinition GetSiteDefinitionFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        new SiteDefinition(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SiteDefinition GetSiteDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSiteDefinitionFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SiteDefinition? TryGetSiteDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSiteDefinitionFromElement);

    /// <summary>
    /// The array variants apply GetSiteDefinitionFromElement to each item the generic helper finds.
    /// Unlike the Try variant below, this one is declared to return a non-nullable list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SiteDefinition> GetSiteDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSiteDefinitionFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SiteDefinition>? TryGetSiteDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSiteDefinitionFromElement);
}
