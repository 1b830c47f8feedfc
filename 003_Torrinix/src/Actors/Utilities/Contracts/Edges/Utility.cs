using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Utilities.Contracts.Edges;

/// <summary>
/// Defines the relationship between a Utility and a UtilityControl
/// </summary>
[System.Xml.Serialization.XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "Utility")]
public sealed record Utility : EdgeIn, Edges.IUtility, IEquatable<Utility>
{
    /// <inheritdoc />
    protected override Type EqualityContract => typeof(Utility);

    /// <summary>
    /// Used to represent when this UtilityContract has been effective, or is planned to be effective.
    /// </summary>
    [JsonPropertyName("effectiveEndDate"), XmlElement("effectiveEndDate")]
    public DateTimeOffset? EffectiveEndDate { get; init; }

    /// <summary>
    /// Used to represent when this UtilityContract started being effective
    /// </summary>
    [JsonPropertyName("effectiveStartDate"), XmlElement("effectiveStartDate")]
    public DateTimeOffset EffectiveStartDate { get; init; }

    /// <summary>
    /// Developers should use the <see cref="EdgeIn.EdgeType"/> to write their own
    /// Relationship. <inheritdoc />
    /// </summary>
    [JsonPropertyName("r"), XmlElement("r")]
    public override string Relationship => "Actors/Utilities/Contracts/Utility";

    /// <summary>
    /// Instantiates a Utility connection from the UtilityContract to a UtilityControl
    /// </summary>
    /// <param name="effectiveStartDate">Used to represent when this UtilityContract started being effective</param>
    /// <param name="id">Computed. The RowKey of the resource, which is also the resource identifier.</param>
    /// <param name="relatedPartitionKey">Computed. The PartitionKey of the resource which relates to other resources with the same TenantId</param>
    /// <param name="sinkId">The sink of this edge. In this instance, the sink is the UtilityControl.</param>
    /// <param name="vertexId">The subject making the edge and its source and origin.</param>
    /// <param name="effectiveEndDate">Used to represent when this UtilityContract has been effective, or is planned to be effective.</param>
    public Utility
    (
        DateTimeOffset effectiveStartDate,
        Guid id,
        string relatedPartitionKey,
        Guid sinkId,
        Guid vertexId,
        DateTimeOffset? effectiveEndDate = default
    ) : base(id, relatedPartitionKey, sinkId, vertexId)
    {
        EffectiveEndDate = effectiveEndDate;
        EffectiveStartDate = effectiveStartDate;
    }

    /// <summary>
    /// Instantiates a Utility from a json string.
    /// </summary>    
    /// <param name="json"></param>    
    internal Utility(JsonElement json) : base(json)
    {
        // The end date is optional and may stay null when absent. The start date is read with the
        // non-Try getter because every edge is expected to carry a start date.
        EffectiveEndDate = json.TryGetDateTimeOffset("effectiveEndDate");
        EffectiveStartDate = json.GetDateTimeOffset("effectiveStartDate");
    }

    /// <summary>
    /// Instantiates a Utility from an XmlElement.
    /// </summary>
    /// <param name="xmlElement"></param>
    internal Utility(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        // The XML reader follows the same rule as the JSON one: an optional end date, a required
        // start date, and the same element names so the two formats stay interchangeable.
        EffectiveEndDate = xmlElement.TryGetDateTimeOffsetFromElement("effectiveEndDate", defaultPrefix, nsmgr);
        EffectiveStartDate = xmlElement.GetDateTimeOffsetFromElement("effectiveStartDate", defaultPrefix, nsmgr);
    }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        // Base fields are written first and the dates after them. The Safe writer handles a null
        // end date, while the start date is a non-nullable value and is always written.
        writer.SafeWriteDateTimeOffset("effectiveEndDate", EffectiveEndDate);
        writer.WriteDateTimeOffset("effectiveStartDate", EffectiveStartDate);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The wrapper element uses the IEEE 2030.5 namespace that is declared on the XmlType
        // attribute, so the written element name and namespace line up with how the type is
        // declared. Attributes must be written before any child element, which is why
        // WriteXmlAttributesAsync runs first.
        await writer.WriteStartElementAsync(null, "Utility", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // The dates are written after the base elements so the element order matches the order
        // used by ToJson.
        await writer.SafeWriteDateTimeOffsetToElementAsync("effectiveEndDate", default, default, EffectiveEndDate).ConfigureAwait(false);
        await writer.WriteDateTimeOffsetToElementAsync("effectiveStartDate", default, default, EffectiveStartDate).ConfigureAwait(false);
    }

    /// <inheritdoc/>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(Utility));
        builder.Append(" { ");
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
        // A separator is added only when the base wrote members, so the output never begins with a
        // stray ", ". This method always returns true because the two dates are always printed,
        // and a null end date prints as an empty value.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("EffectiveEndDate = "); 
        builder.Append(this.EffectiveEndDate.ToString());
        builder.Append(", EffectiveStartDate = "); 
        builder.Append(this.EffectiveStartDate.ToString());
        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // This mixes in each field with the multiplier -1521134295, the same scheme
        // compiler-generated records use. Equal values therefore hash alike: base hash, then the
        // end date, then the start date.
        return ((base.GetHashCode() * -1521134295 + EqualityComparer<DateTimeOffset?>.Default.GetHashCode(EffectiveEndDate)) * -1521134295 + EqualityComparer<DateTimeOffset>.Default.GetHashCode(EffectiveStartDate));
    }

    /// <inheritdoc />
    public bool Equals(Utility? other) => ReferenceEquals(this, other) || base.Equals(other) && EqualityComparer<DateTimeOffset?>.Default.Equals(EffectiveEndDate, other.EffectiveEndDate) && EqualityComparer<DateTimeOffset>.Default.Equals(EffectiveStartDate, other.EffectiveStartDate);

    /// <inheritdoc />
    private Utility(Utility original) : base(original)
    {
        // The record copy constructor used by with-expressions copies both dates, so a clone keeps
        // its dates unless the with-expression overrides them.
        EffectiveEndDate = original.EffectiveEndDate;
        EffectiveStartDate = original.EffectiveStartDate;
    }
}
