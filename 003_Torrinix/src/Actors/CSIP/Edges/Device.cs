using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.CSIP.Edges;

/// <summary>
/// An implementation of the <see cref="IEdgeOut" /> for the type <see cref="Device" />.
/// </summary>
[XmlType
(
    Namespace = "urn:ieee:std:2030.5:ns",
    TypeName = "Device"
)]
public sealed record Device : EdgeOut, IDevice, IEquatable<Device>
{
    /// <inheritdoc/>
    protected override Type EqualityContract => typeof(Device);

    /// <summary>
    /// Initializes a new instance of the <see cref="Device" /> class, that creates a new instance of the <see cref="Device" /> with the specified id, related partition key, sink id, vertex id, effective end date, effective start date, l f d i and mirror usage points.
    /// </summary>
    public Device
    (
        DateTimeOffset effectiveStartDate,
        Guid id,
        string lFDI,
        string relatedPartitionKey,
        Guid sinkId,
        Guid vertexId,
        DateTimeOffset? effectiveEndDate = default,
        IEnumerable<IMirrorUsagePointConfiguration>? mirrorUsagePoints = default
    )
        : base
        (
            id,
            relatedPartitionKey,
            sinkId,
            vertexId
        )
    {
        EffectiveEndDate = effectiveEndDate;
        EffectiveStartDate = effectiveStartDate;
        LFDI = lFDI;
        // A null input stays null rather than becoming an empty array, so "not given" and "given
        // but empty" remain different, and the optional writers below can skip a null.
        MirrorUsagePoints = (mirrorUsagePoints is null) ? null :
                            mirrorUsagePoints.ToImmutableArray();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Device" /> class by deserializing the specified <see cref="JsonElement" />.
    /// </summary>
    internal Device(JsonElement json)
        : base(json)
    {
        // The end date is optional and stays null when absent, while the start date is required.
        EffectiveEndDate = json.TryGetDateTimeOffset("effectiveEndDate");
        EffectiveStartDate = json.GetDateTimeOffset("effectiveStartDate");
        // The null-forgiving operator only silences the compiler, so a JSON null here is stored as
        // null despite the non-nullable type.
        LFDI = json.GetString("lFDI")!;
        MirrorUsagePoints = json.TryGetMirrorUsagePointConfigurationArray("mirrorUsagePoints")!;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Device" /> class by deserializing the specified <see cref="XmlElement" />.
    /// </summary>
    internal Device(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
        EffectiveEndDate = xmlElement.TryGetDateTimeOffsetFromElement("effectiveEndDate", defaultPrefix, nsmgr);
        EffectiveStartDate = xmlElement.GetDateTimeOffsetFromElement("effectiveStartDate", defaultPrefix, nsmgr);
        LFDI = xmlElement.GetStringFromElement("lFDI", defaultPrefix, nsmgr)!;
        // Like the other fields, this lookup passes defaultPrefix, so the nested elements are
        // matched with the document's namespace prefix.
        MirrorUsagePoints = xmlElement.TryGetMirrorUsagePointConfigurationArrayFromElement("mirrorUsagePoints", defaultPrefix, nsmgr)!;
    }

    /// <summary>
    /// Serializes the contents of this <see cref="Device" /> as an Json object.
    /// </summary>
    /// <param name="writer">The <see cref="Utf8JsonWriter" />.</param>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Base fields come first, and the order of the remaining writes sets the key order in the
        // output.
        base.ToJson(writer);
        // The Safe writers are used for the two optional fields, which may be null; the start date
        // and LFDI are written directly.
        writer.SafeWriteDateTimeOffset("effectiveEndDate", EffectiveEndDate);
        writer.WriteDateTimeOffset("effectiveStartDate", EffectiveStartDate);
        writer.WriteString("lFDI", LFDI);
        writer.SafeWriteObjectArray("mirrorUsagePoints", MirrorUsagePoints);
    }

    /// <summary>
    /// Serializes the contents of this <see cref="Device" /> as an Xml element.
    /// </summary>
    /// <param name="writer">The <see cref="XmlWriter" />.</param>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(prefix: default, "Device", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // The base elements go first, and this order matches the one used in ToJson.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.SafeWriteDateTimeOffsetToElementAsync("effectiveEndDate", null, null, EffectiveEndDate).ConfigureAwait(false);
        await writer.WriteDateTimeOffsetToElementAsync("effectiveStartDate", null, null, EffectiveStartDate).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("lFDI", null, null, LFDI).ConfigureAwait(false);
        await writer.SafeWriteObjectArrayToElementAsync("mirrorUsagePoints", null, null, MirrorUsagePoints).ConfigureAwait(false);
    }

    [JsonPropertyName("effectiveEndDate")]
    [XmlElement("effectiveEndDate")]
    public DateTimeOffset? EffectiveEndDate { get; init; }

    [JsonPropertyName("effectiveStartDate")]
    [XmlElement("effectiveStartDate")]
    public DateTimeOffset EffectiveStartDate { get; init; }

    [JsonPropertyName("lFDI")]
    [XmlElement("lFDI")]
    public string LFDI { get; init; }

    [JsonPropertyName("mirrorUsagePoints")]
    [XmlElement("mirrorUsagePoints")]
    public IReadOnlyList<IMirrorUsagePointConfiguration> MirrorUsagePoints { get; init; }

    #region MSG-$0201

    /// <summary>
    /// Returns a string that represents the Relationship.
    /// </summary>
    [JsonPropertyName("r")]
    [XmlElement("r")]
    public override string Relationship { get; } = "Actors/CSIP/Device";

    /// <summary>
    /// Determines whether the specified <see cref="Device" /> instances are considered equal.
    /// </summary>
    /// <param name="other">The object to compare with the current object.</param>
    public bool Equals(Device? other)
    {
        // Equality compares the base record's fields, these values and the usage points element
        // by element.
        return other is not null
            && base.Equals(other)
            && (EffectiveEndDate, EffectiveStartDate, LFDI, Relationship) == (other.EffectiveEndDate, other.EffectiveStartDate, other.LFDI, other.Relationship)
            && MirrorUsagePoints.AreSequenceEqual(other.MirrorUsagePoints);
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // Adding the two hashes keeps the result consistent with Equals, because Equals compares
        // all of these fields.
        return
            (EffectiveEndDate, EffectiveStartDate, LFDI, Relationship).GetHashCode()
            +
            MirrorUsagePoints.GetSequentalHashCode();
    }

    /// <summary>
    /// Returns a string that represents the current object.
    /// </summary>
    /// <returns>A string that represents the current object.</returns>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("Device");
        builder.Append(" { ");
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
        // A separator goes in only if the base wrote something; this method then always returns
        // true because it always appends its own fields.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append(nameof(EffectiveEndDate));
        builder.Append(" = ");
        builder.Append(EffectiveEndDate.ToString());
        builder.Append(", ");
        builder.Append(nameof(EffectiveStartDate));
        builder.Append(" = ");
        builder.Append(EffectiveStartDate.ToString());
        builder.Append(", ");
        builder.Append(nameof(LFDI));
        builder.Append(" = ");
        builder.Append(LFDI);
        builder.Append(", ");
        builder.Append(nameof(MirrorUsagePoints));
        builder.Append(" = ");
        // Appending the list object prints its type name rather than its elements.
        builder.Append(MirrorUsagePoints);

        return true;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Device" /> class.
    /// </summary>
    /// <param name="original">The original.</param>
    private Device(Device original)
        : base(original)
    {
        EffectiveEndDate = original.EffectiveEndDate;
        EffectiveStartDate = original.EffectiveStartDate;
        LFDI = original.LFDI;
        // The record copy shares the same list instance; it does not clone it.
        MirrorUsagePoints = original.MirrorUsagePoints;
    }

    #endregion

}
