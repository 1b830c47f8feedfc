/*
 * Immutable record describing a utility actor: a required geometry location and name, plus an
 * optional address, elevation values, entity type and geocode points, and the description, hash
 * tags and removal fields kept by VirtualActorDefinition. Each instance can be built directly or
 * read from a JSON or XML element, and written back through ToJson or ToXmlAsync; the base always
 * serializes its own fields before this type adds its five. Equality and hashing combine the base
 * result with the scalar members and separate checks of the two lists. Two static extension
 * classes wrap the internal constructors, so other parsers can read a single object or an array,
 * optionally from a named child.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.GeoEncoding;
using Torrinix.GeoEncoding.Azure;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using Torrinix.Resources;
using Torrinix.Text;
using System.ComponentModel.DataAnnotations;
using Torrinix.Actors.Utilities.Contracts;

namespace Torrinix.Actors.Utilities;



[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "UtilityDefinition")]
public sealed record UtilityDefinition
    : VirtualActorDefinition, IEquatable<UtilityDefinition>, IUtilityDefinition
{

    protected override Type EqualityContract => typeof(UtilityDefinition);

    /// <inheritdoc/>
    public UtilityDefinition(
          IGeometry location
        , string name
        , IAddress? address = null
        , string? description = null
        , IEnumerable<int>? elevation = null
        , string? entityType = null
        , IEnumerable<IGeometry>? geocodePoints = null
        , IEnumerable<string>? hashTags = null
        , bool? isRemoved = default
        , DateTimeOffset? removedDate = default
        ) : base(name, description, hashTags, isRemoved, removedDate)
    {
        // Both sequences are copied into immutable arrays, so later changes to the caller's
        // collection do not reach the record; a null argument leaves the property null.
        Address = address;
        Elevation = elevation?.ToImmutableArray();
        EntityType = entityType;
        GeocodePoints = geocodePoints?.ToImmutableArray();
        Location = location;
    }

    #region Json Serializable Implementation

    /// <summary>
    /// The base reads name, description and the other shared fields from the same element; only
    /// location uses a non-Try getter, matching its non-nullable property.
    /// </summary>
    internal UtilityDefinition(JsonElement json) : base(json) 
    {
        Address        = json.TryGetAddress("address");
        Elevation      = json.TryGetInt32Array("elevation");
        EntityType     = json.TryGetString("entityType");
        GeocodePoints  = json.TryGetGeometryArray("geocodePoints");
        Location       = json.GetGeometry("location");
    }

    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // The base writes its fields first; the Safe writers handle the nullable members, while
        // location, the required one, goes through the plain WriteObject.
        base.ToJson(writer);
        writer.SafeWriteObject("address", Address);
        writer.SafeWriteInt32Array("elevation", Elevation);
        writer.SafeWriteString("entityType", EntityType);
        writer.SafeWriteObjectArray("geocodePoints", GeocodePoints);
        writer.WriteObject("location", Location);
    }

    #endregion Json Serializable Implementation

    #region Xml Serializable Implementation

    /// <inheritdoc/>
    internal UtilityDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    : base(xmlElement, defaultPrefix, nsmgr)
    {
        // This is the XML counterpart of the JSON constructor: the base parses its own child
        // elements, then each member here is looked up by its element name.
        Address        = xmlElement.TryGetAddressFromElement("address", "", nsmgr);
        Elevation      = xmlElement.TryGetInt32ArrayFromElement("elevation", defaultPrefix, nsmgr);
        EntityType     = xmlElement.TryGetStringFromElement("entityType", defaultPrefix, nsmgr);
        GeocodePoints  = xmlElement.TryGetGeometryArrayFromElement("geocodePoints", "", nsmgr);
        Location       = xmlElement.GetGeometryFromElement("location", "", nsmgr);
    }

    /// <inheritdoc/>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Same order as other serializable types: start element, attributes, child elements, end,
        // since attributes cannot follow child content.
        await writer.WriteStartElementAsync(default, "UtilityDefinition", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Because base elements come first, the output lists the inherited members, then address,
        // elevation, entityType, geocodePoints and location in that order.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("address",default, default, Address).ConfigureAwait(false);
        await writer.SafeWriteInt32ArrayToElementAsync("elevation",default, default, Elevation).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("entityType",default, default, EntityType).ConfigureAwait(false);
        await writer.SafeWriteObjectArrayToElementAsync("geocodePoints",default, default, GeocodePoints).ConfigureAwait(false);
        await writer.WriteObjectToElementAsync("location",default, default, Location).ConfigureAwait(false);
    }
    #endregion  Xml Serializable Implementation


    [JsonPropertyName("address"),
        XmlElement("address")]
    public IAddress? Address { get; init; } = default!;

    [JsonPropertyName("elevation"),
        XmlElement("elevation")]
    public IReadOnlyList<int>? Elevation { get; init; } = default!;

    [JsonPropertyName("entityType"),
        XmlElement("entityType")]
    public string? EntityType { get; init; } = default!;

    [JsonPropertyName("geocodePoints"),
        XmlElement("geocodePoints")]
    public IReadOnlyList<IGeometry>? GeocodePoints { get; init; } = default!;

    /// <summary>
    /// Location is the only member here without a nullable type; the constructors set it from the
    /// argument or from the location child.
    /// </summary>
    [JsonPropertyName("location"),
        XmlElement("location")]
    public IGeometry Location { get; init; } = default!;


    /// <inheritdoc/>
    public bool Equals(UtilityDefinition? other)
    {
        // A null or differently typed argument fails the pattern and falls through to false.
        if (other is UtilityDefinition actor)
        {
            // The inherited fields are checked first. Only when they match are Address, EntityType
            // and Location compared together through the structural comparer, and the two lists
            // through AreSequenceEqual.
            if (base.Equals(actor))
            {
                return
                    ((IStructuralEquatable)ValueTuple.Create(Address, EntityType, Location)).Equals((actor.Address, actor.EntityType, actor.Location), StructuralComparisons.StructuralEqualityComparer)
                    && Elevation.AreSequenceEqual(actor.Elevation)
                    && GeocodePoints.AreSequenceEqual(actor.GeocodePoints);
            }
        }

        return false;
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        // unchecked lets the multiply and the additions wrap on overflow instead of throwing. For
        // example, a base hash of 200 times 16777619 gives 3,355,523,800, which exceeds int range
        // and wraps to -939,443,496.
        unchecked
        {
            return base.GetHashCode() * 16777619
                + ((IStructuralEquatable)ValueTuple.Create(Address, EntityType, Location)).GetHashCode(StructuralComparisons.StructuralEqualityComparer)
                + Elevation.GetSequentalHashCode()
                + GeocodePoints.GetSequentalHashCode();
        }
    }

    /// <inheritdoc/>
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder($"{nameof(UtilityDefinition)}");
        builder.Append(" { ");
        // This type's PrintMembers always returns true, so the output always reads
        // "UtilityDefinition { ... }" with a space before the closing brace.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }
    
    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder)
    {
        // The ", " separator is added only when the base reports having written something, so no
        // leading comma appears if the base printed nothing.
        if (base.PrintMembers(builder))
        {
	        builder.Append(", ");
        }
        
        // StringBuilder.Append(object) calls ToString on each member and appends nothing for null,
        // so an absent optional member shows as an empty value after its equals sign.
        builder.Append("Address = ");
        builder.Append(this.Address);
        builder.Append(", Elevation = ");
        builder.Append(this.Elevation);
        builder.Append(", EntityType = ");
        builder.Append(this.EntityType);
        builder.Append(", GeocodePoints = ");
        builder.Append(this.GeocodePoints);
        builder.Append(", Location = ");
        builder.Append(this.Location);
        return true;
    }

    /// <summary>
    /// Copy constructor used by `with` expressions; it copies member references, so the clone
    /// shares the same address, geometry and list instances.
    /// </summary>
    private UtilityDefinition(UtilityDefinition original)
        : base(original)
    {
        this.Address = original.Address;
        this.Elevation = original.Elevation;
        this.EntityType = original.EntityType;
        this.GeocodePoints = original.GeocodePoints;
        this.Location = original.Location;
    }

}

/// <summary>
/// Extension readers that build UtilityDefinition through the internal JsonElement constructor, for
/// callers that only hold a JsonElement.
/// </summary>
public static class UtilityDefinitionJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UtilityDefinition GetUtilityDefinition(this JsonElement element) => new UtilityDefinition(element);

    /// <summary>
    /// Reads the named child through GetObject, with GetUtilityDefinition as the per-element
    /// reader; the Try variant below goes through TryGetObject and has a nullable result.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UtilityDefinition GetUtilityDefinition(
        this JsonElement element, string propertyName) => 
        element.GetObject(propertyName, GetUtilityDefinition);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UtilityDefinition? TryGetUtilityDefinition(
        this JsonElement element, string propertyName) => 
        element.TryGetObject(propertyName, GetUtilityDefinition);

    /// <summary>
    /// Treats the element itself as the array and builds one UtilityDefinition per item; the
    /// overloads below do the same for a named child.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UtilityDefinition> GetUtilityDefinitionArray(
        this JsonElement element) =>
        element.GetObjectArray(GetUtilityDefinition); 
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UtilityDefinition> GetUtilityDefinitionArray(
        this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetUtilityDefinition);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UtilityDefinition>? TryGetUtilityDefinitionArray(
        this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetUtilityDefinition);
}


/// <summary>
/// When no prefix or namespace manager is passed, each reader falls back to the prefix "ns" bound
/// to urn:ieee:std:2030.5:ns, so a caller holding just an XmlElement can parse it.
/// </summary>
public static class UtilityDefinitionXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UtilityDefinition GetUtilityDefinitionFromElement(
        this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = null) => 
        new UtilityDefinition(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// The named-child readers pass GetUtilityDefinitionFromElement to the generic helpers, which
    /// call it on the matched element or on each array item. The defaults are resolved here and
    /// passed down.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UtilityDefinition GetUtilityDefinitionFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectFromElement(
            propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUtilityDefinitionFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UtilityDefinition? TryGetUtilityDefinitionFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectFromElement(
            propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUtilityDefinitionFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UtilityDefinition> GetUtilityDefinitionArrayFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectArrayFromElement(
            propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUtilityDefinitionFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UtilityDefinition>? TryGetUtilityDefinitionArrayFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectArrayFromElement(
            propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUtilityDefinitionFromElement);
}
