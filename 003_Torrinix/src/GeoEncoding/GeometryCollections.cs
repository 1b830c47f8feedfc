/*
 * A Geometry record holding an ordered list of other geometries, readable from JSON or XML and
 * writable back to both. Each reading constructor runs the base Geometry constructor before
 * reading the "geometries" child, and writing likewise emits base content before the array.
 * Equality, hashing and ToString are written by hand, so the list is compared through its elements
 * instead of the record's default comparison of the list reference.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Threading.Tasks;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using System.Text;

namespace Torrinix.GeoEncoding;

[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GeometryCollections")]
public sealed record GeometryCollections
    : Geometry
    , IGeometryCollections
{
    private readonly IReadOnlyList<IGeometry> geometries;
    protected override Type EqualityContract => typeof(GeometryCollections);

    public GeometryCollections(IEnumerable<IGeometry> geometries, string? calculationMethod = null, IEnumerable<string>? usageTypes = null)
        : base(calculationMethod, usageTypes)
        {
            // ToImmutableArray snapshots the input, so later changes to the caller's collection do
            // not reach this record, and a null sequence throws.
            this.Geometries = geometries.ToImmutableArray();
        }

    internal GeometryCollections(JsonElement json)
        : base(json)
    {
        this.Geometries = json.GetGeometryArray("geometries");
    }

    internal GeometryCollections(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
        // The child element is looked up with the prefix passed in.
        this.Geometries = xmlElement.GetGeometryArrayFromElement("geometries",defaultPrefix: defaultPrefix, nsmgr: nsmgr);
    }

    /// <summary>
    /// The sequential list of specializations of IGeometry value types contained in this collection.
    /// </summary>
    [XmlElement("geometries")]
    [JsonPropertyName("geometries")]
    public IReadOnlyList<IGeometry> Geometries { get => this.geometries; init => this.geometries = value; }

    /// <summary>
    /// The constant value for the geometry type.
    /// </summary>
    [XmlElement("type")]
    [JsonPropertyName("type")]
    public override GeometryType Type => GeometryType.GeometryCollection;

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        // Base members are written before the geometries array, the same order the JSON
        // constructor reads them.
        writer.WriteObjectArray("geometries", this.Geometries);
    }
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element is named after the type, in the urn:ieee:std:2030.5:ns namespace and with no
        // prefix. XmlWriter needs attributes before child content, which fixes the order of the
        // next two calls.
        await writer.WriteStartElementAsync(prefix: null, localName: nameof(GeometryCollections), ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteObjectArrayToElementAsync("geometries", null, null, this.Geometries).ConfigureAwait(false);
    }
    /// <inheritdoc />
    public bool Equals(GeometryCollections? other)
    {
        // Type is the same constant on both sides, so beyond the base members the result depends
        // on comparing Geometries element by element.
        return other is GeometryCollections original
        && base.Equals(original)
        && Type == original.Type
        && Geometries.AreSequenceEqual(original.Geometries);
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // Multiplies the base hash by 16777619, adds the type hash and then adds the sequence hash
        // of the geometries.
        return (base.GetHashCode() * 16777619 + Type
      .GetHashCode()) + Geometries.GetSequentalHashCode();
    }
    /// <inheritdoc />
    public override string? ToString()
    {
        var builder = new StringBuilder();
        _ = builder.Append(nameof(GeometryCollections));
        _ = builder.Append(" { ");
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
        // A comma separates the base members from Geometries only when the base printed something.
        if (base.PrintMembers(builder))
        { 
            builder.Append(", ");
        }

        builder.Append("Geometries = ");
        builder.Append($"{this.Geometries}");
        return true;
    }

    /// <summary>
    /// Copy constructor used by with expressions. It copies the list reference, not the elements,
    /// so a copy and its original share one list.
    /// </summary>
    private GeometryCollections(GeometryCollections original)
        : base(original)
    {
        this.geometries = original.geometries;
    }
}
