/*
 * Defines an abstract record for utility assets that adds address, elevation, entity type, geocode
 * points and a required location to VirtualActor, and moves that data to and from JSON and XML.
 * Each constructor fills the base actor first and then these five members, from arguments, a
 * JsonElement or an XmlElement. The writers let the base emit its members before appending these
 * five in a fixed order, and equality, hashing and ToString are hand-written so the two lists
 * compare by content.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph.Vertices;
using Torrinix.GeoEncoding;
using Torrinix.GeoEncoding.Azure;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Utilities
{
  /// <summary>
  /// This is the base type class for utility assets.
  /// </summary>
  /// <param name="id">
  /// Unique identifier of the virtual actor.
  /// </param>
  /// <param name="name">
  /// Unique name of the virtual actor within its virtual namespace.
  /// </param>
  /// <param name="elevation">
  /// Ground level elevation.
  /// </param>
  /// <param name="address">
  /// Address
  /// </param>
  [XmlType(TypeName = "Utility", Namespace = "urn:ieee:std:2030.5:ns")]
  public abstract record Utility
  : VirtualActor,
    IUtility
  {
    /// <summary>
    /// Non-null sequences are copied into immutable arrays, so later changes to the caller's
    /// collection do not reach this record; a null argument leaves the property null rather than
    /// empty.
    /// </summary>
    protected Utility(
      Guid id,
      IGeometry location,
      string name,
      Guid ownerId,
      IAddress? address = default,
      string? description = default,
      IEnumerable<int>? elevation = default,
      string? entityType = default,
      IEnumerable<IGeometry>? geocodePoints = default,
      IEnumerable<string>? hashTags = default,
      bool? isRemoved = default,
      DateTimeOffset? removedDate = default,
      IRoleScopes? roleScopes = default
    )
    : base(
        id, 
        name,
        ownerId,
        description,
        hashTags,
        isRemoved,
        removedDate,
        roleScopes
      )
    {
      Address = address;
      Elevation = elevation?.ToImmutableArray();
      EntityType = entityType;
      GeocodePoints = geocodePoints?.ToImmutableArray();
      Location = location;
    }

    /// <summary>
    /// Location is read with GetGeometry while the other four use TryGet readers, matching which
    /// properties are nullable.
    /// </summary>
    protected Utility(JsonElement json)
    : base(json)
    {
      Address = json.TryGetAddress("address");
      Elevation = json.TryGetInt32Array("elevation");
      EntityType = json.TryGetString("entityType");
      GeocodePoints = json.TryGetGeometryArray("geocodePoints");
      Location = json.GetGeometry("location");
    }

    protected Utility(
      XmlElement xmlElement,
      string? defaultPrefix,
      XmlNamespaceManager nsmgr
    )
    : base(
      xmlElement, 
      defaultPrefix, 
      nsmgr)
    {
      // Address, geocodePoints and location are looked up with an empty prefix, whereas elevation
      // and entityType use defaultPrefix, so the two groups resolve against different prefixes.
      Address = xmlElement.TryGetAddressFromElement("address", "", nsmgr);
      Elevation = xmlElement.TryGetInt32ArrayFromElement("elevation", defaultPrefix, nsmgr);
      EntityType = xmlElement.TryGetStringFromElement("entityType", defaultPrefix, nsmgr);
      GeocodePoints = xmlElement.TryGetGeometryArrayFromElement("geocodePoints", "", nsmgr);
      Location = xmlElement.GetGeometryFromElement("location", "", nsmgr);
    }

    [JsonPropertyName("address")]
    [XmlElement("address")]
    public IAddress? Address 
    { get; init; }

    [JsonPropertyName("elevation")]
    [XmlElement("elevation")]
    public IReadOnlyList<int>? Elevation 
    { get; init; }

    [JsonPropertyName("entityType")]
    [XmlElement("entityType")]
    public string? EntityType 
    { get; init; }

    [JsonPropertyName("geocodePoints")]
    [XmlElement("geocodePoints")]
    public IReadOnlyList<IGeometry>? GeocodePoints 
    { get; init; }

    [JsonPropertyName("location")]
    [XmlElement("location")]
    public IGeometry Location 
    { get; init; }

    /// <summary>
    /// Base members are written first, so these five follow them in the object; nullable members go
    /// through the Safe writers and Location through WriteObject.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
      base.ToJson(writer);
      writer.SafeWriteObject("address", Address);
      writer.SafeWriteInt32Array("elevation", Elevation);
      writer.SafeWriteString("entityType", EntityType);
      writer.SafeWriteObjectArray("geocodePoints", GeocodePoints);
      writer.WriteObject("location", Location);
    }

    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
      // The element order mirrors ToJson; ConfigureAwait(false) keeps each continuation off the
      // caller's synchronization context.
      await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
      await writer.SafeWriteObjectToElementAsync("address", default, default, Address).ConfigureAwait(false);
      await writer.SafeWriteInt32ArrayToElementAsync("elevation", default, default, Elevation).ConfigureAwait(false);
      await writer.SafeWriteStringToElementAsync("entityType", default, default, EntityType).ConfigureAwait(false);
      await writer.SafeWriteObjectArrayToElementAsync("geocodePoints", default, default, GeocodePoints).ConfigureAwait(false);
      await writer.WriteObjectToElementAsync("location", default, default, Location).ConfigureAwait(false);
    }


    /// <summary>
    /// Address, EntityType and Location are bundled into a tuple so one structural comparer checks
    /// all three; the lists use AreSequenceEqual because two distinct arrays holding the same items
    /// are not equal by reference.
    /// </summary>
    public virtual bool Equals(Utility? other)
    => other is Utility item
    && base.Equals(item)
    && ((IStructuralEquatable)(Address, EntityType, Location)).Equals((item.Address, item.EntityType, item.Location), StructuralComparisons.StructuralEqualityComparer)
    && Elevation.AreSequenceEqual(item.Elevation)
    && GeocodePoints.AreSequenceEqual(item.GeocodePoints);

    /// <summary>
    /// unchecked lets the multiply and additions wrap on overflow instead of throwing; the same
    /// five members as Equals feed in, so equal records get equal hashes.
    /// </summary>
    public override int GetHashCode()
    => unchecked(base.GetHashCode() * (int) 16777619
      + ((IStructuralEquatable)(Address, EntityType, Location)).GetHashCode(StructuralComparisons.StructuralEqualityComparer)
      + Elevation.GetSequentalHashCode()
      + GeocodePoints.GetSequentalHashCode());

    public override string ToString()
    {
      var builder = new StringBuilder();
      // The label is the fixed text "Utility", so a derived record that keeps this ToString prints
      // as "Utility { ..., Location = ... }".
      builder.Append("Utility").Append(" { ");
      if (PrintMembers(builder))
      {
        builder.Append(' ');
      }
      return builder.Append('}').ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
      // The separator is added only when the base printed something, which avoids a leading ", ".
      if (base.PrintMembers(builder))
      {
        builder.Append(", ");
      }
      builder.Append($"Address = ").Append(Address)
      .Append($", Elevation = ").Append(Elevation)
      .Append($", EntityType = ").Append(EntityType)
      .Append($", GeocodePoints = ").Append(GeocodePoints)
      .Append($", Location = ").Append(Location);
      // Returning true makes ToString add the space before the closing brace.
      return true;
    }
  }
}
