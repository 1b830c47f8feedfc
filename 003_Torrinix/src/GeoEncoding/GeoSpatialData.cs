using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.GeoEncoding;

/// <summary>
/// GeoSpatialData.
/// </summary>
[XmlType(TypeName = "GeoSpatialData", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record GeoSpatialData : IGeoSpatialData
{
    /// <summary>
    /// Id.
    /// </summary>
    private readonly Guid? id;

    /// <summary>
    /// IGeometry.
    /// </summary>
    private readonly IGeometry? location;

    /// <summary>
    /// PartitionKey. **Experimental** single-field or container partitioning key used to optimize for specific access patterns.
    /// </summary>
    private readonly string? partitionKey;
    /// <summary>
    /// Gets or initializes Id.
    /// </summary>
    /// <returns>
    /// A <see cref="Guid" /> that represents the Id property.
    /// </returns>
    [JsonPropertyName("id")]
    [XmlElement("id")]
    public Guid? Id { get => id; init => id = value; }

    /// <summary>
    /// Gets or initializes IGeometry.
    /// </summary>
    /// <returns>
    /// A <see cref="IGeometry" /> that represents the Location property.
    /// </returns>
    [JsonPropertyName("location")]
    [XmlElement("location")]
    public IGeometry? Location { get => location; init => location = value; }

    /// <summary>
    /// Gets or initializes PartitionKey. **Experimental** single-field or container partitioning key used to optimize for specific access patterns.
    /// </summary>
    /// <returns>
    /// A <see cref="string" /> that represents the PartitionKey property.
    /// </returns>
    [JsonPropertyName("partitionKey")]
    [XmlElement("partitionKey")]
    public string? PartitionKey { get => partitionKey; init => partitionKey = value; }

    #region Constructor
    /// <summary>
    /// Initializes a new instance of the <see cref="GeoSpatialData"/> class.
    /// </summary>
    public GeoSpatialData(Guid? id = default, IGeometry? location = default, string? partitionKey = default)
    {
        Id = id;
        Location = location;
        PartitionKey = partitionKey;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="GeoSpatialData"/> class.
    /// </summary>
    internal GeoSpatialData(JsonElement json)
    {
        Id = json.TryGetGuid("id");
        // Location is resolved through the polymorphic geometry reader, so an unknown or
        // mismatched "type" inside location throws instead of leaving Location null. An absent
        // property yields null.
        Location = json.TryGetGeometry("location");
        PartitionKey = json.TryGetString("partitionKey");
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="GeoSpatialData"/> class.
    /// </summary>
    internal GeoSpatialData(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        Id = xmlElement.TryGetGuidFromElement("id", defaultPrefix, nsmgr);
        // The location element is looked up with an empty prefix, unlike id and partitionKey,
        // which use defaultPrefix. The nested geometry is then read with its own default prefix.
        Location = xmlElement.TryGetGeometryFromElement("location", string.Empty, nsmgr);
        PartitionKey = xmlElement.TryGetStringFromElement("partitionKey", defaultPrefix, nsmgr);
    }
    #endregion

    #region IJsonSerialize
    /// <summary>
    /// Serialize to JSON using the specified writer.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        // Each field is written through a Safe writer, and any of them may be null. Location is
        // written as a nested object through its own IJsonSerialize implementation.
        writer.SafeWriteGuid("id", Id);
        writer.SafeWriteObject("location", Location);
        writer.SafeWriteString("partitionKey", PartitionKey);
    }
    #endregion

    #region IXmlSerialize
    /// <summary>
    /// Serialize to XML using the specified writer.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(default, "GeoSpatialData", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Writes the primitive XML attributes to the element using the specified writer.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default;
    }

    /// <summary>
    /// Writes the primitive XML properties to the element using the specified writer.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteGuidToElementAsync("id", default, default, Id).ConfigureAwait(false);
        // Location is written as a child element through the geometry's own serializer. Because
        // Geometry always emits a "Geometry" element, the concrete kind is recovered on reading
        // only from its type child.
        await writer.SafeWriteObjectToElementAsync("location", default, default, Location).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("partitionKey", default, default, PartitionKey).ConfigureAwait(false);
    }
    #endregion

    #region IEquatable
    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append(nameof(GeoSpatialData));
        stringBuilder.Append(" { ");
        // PrintMembers always returns true, so a trailing space is always added before the closing
        // brace.
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("Id = ");
        builder.Append(Id);
        builder.Append(", Location = ");
        // Location is appended through its own ToString, so a geometry prints as its nested
        // "Geometry { ... }" form.
        builder.Append(Location);
        builder.Append(", PartitionKey = ");
        builder.Append(PartitionKey);
        return true;
    }

    public override int GetHashCode()
    {
        // The multiplier chain combines the equality contract and all three fields in a fixed
        // order, matching Equals. Location hashes through the geometry's own GetHashCode, which is
        // sequence-based for usage types.
        return ((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<Guid?>.Default.GetHashCode(id)) * -1521134295 + EqualityComparer<IGeometry?>.Default.GetHashCode(location)) * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(partitionKey);
    }

    public bool Equals(GeoSpatialData? other)
    {
        // Reference-equal instances match at once. Otherwise every field must match, and Location
        // uses the geometry's own value equality, so two data entries with equal but separate
        // geometry instances compare equal.
        return (object)this == other || (object?)other != null && EqualityContract == other.EqualityContract && EqualityComparer<Guid?>.Default.Equals(id, other.id) && EqualityComparer<IGeometry?>.Default.Equals(location, other.location) && EqualityComparer<string?>.Default.Equals(partitionKey, other.partitionKey);
    }

    private Type EqualityContract => typeof(GeoSpatialData);

    /// <summary>
    /// Copy constructor used by "with" expressions. The Location reference is shared with the
    /// original, not cloned.
    /// </summary>
    private GeoSpatialData(GeoSpatialData original)
    {
        id = original.id;
        location = original.location;
        partitionKey = original.partitionKey;
    }
    #endregion
}
