/*
 * Defines a graph edge record for a utility contract that adds a required start date and an
 * optional end date to the base edge fields. It can be built directly, from a JsonElement, or from
 * an XmlElement in the IEEE 2030.5 namespace, and it can be written back to JSON or XML. Each
 * reader and writer first delegates to the base edge and then handles the two dates. Equality,
 * hashing and the printed form cover the same two dates plus whatever the base contributes.
 */
using System.Text;
using System.Text.Json;
using Torrinix.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph.Edges;

namespace Torrinix.Actors.Utilities.Edges;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "UtilityContract")]
public sealed record UtilityContract : EdgeOut, IUtilityContract
{
 
  
    public UtilityContract(DateTimeOffset effectiveStartDate, Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId, DateTimeOffset? effectiveEndDate = default) : base(id, relatedPartitionKey, sinkId, vertexId)
    {
        EffectiveEndDate = effectiveEndDate;
        EffectiveStartDate = effectiveStartDate;
    }

    /// <summary>
    /// The end date is read with the Try reader into a nullable property, while the start date uses
    /// the plain reader into a non-nullable one, so the start date is the field this constructor
    /// expects in every object.
    /// </summary>
    internal UtilityContract(JsonElement json) : base(json)
    {
        this.EffectiveEndDate = json.TryGetDateTimeOffset("effectiveEndDate");
        this.EffectiveStartDate = json.GetDateTimeOffset("effectiveStartDate");
    }

    internal UtilityContract(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr): base(xmlElement, defaultPrefix, nsmgr)
    {
        this.EffectiveEndDate = xmlElement.TryGetDateTimeOffsetFromElement("effectiveEndDate", defaultPrefix, nsmgr);
        this.EffectiveStartDate = xmlElement.GetDateTimeOffsetFromElement("effectiveStartDate", defaultPrefix, nsmgr);
    }
  
    /// <summary>
    /// Base fields are written first, then the end date, then the start date; the nullable end date
    /// goes through the Safe writer variant rather than the plain one.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {        
        base.ToJson(writer);
        writer.SafeWriteDateTimeOffset("effectiveEndDate", EffectiveEndDate);
        writer.WriteDateTimeOffset("effectiveStartDate", EffectiveStartDate);
    }

    /// <summary>
    /// XmlWriter only accepts attributes after WriteStartElement and before any child content, so
    /// attributes must come before elements and this call order cannot be swapped.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "UtilityContract", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
    /// <summary>
    /// Child elements follow the base's elements, with effectiveEndDate written before
    /// effectiveStartDate, so readers of the XML see the dates in that order.
    /// </summary>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.SafeWriteDateTimeOffsetToElementAsync("effectiveEndDate", null, null, EffectiveEndDate).ConfigureAwait(false);
        await writer.WriteDateTimeOffsetToElementAsync("effectiveStartDate", null, null, EffectiveStartDate).ConfigureAwait(false);
    }
    
    [JsonPropertyName("effectiveEndDate")] 
    [XmlElement("effectiveEndDate")] 
    public DateTimeOffset? EffectiveEndDate { get; init; }
    [JsonPropertyName("effectiveStartDate")] 
    [XmlElement("effectiveStartDate")] 
    public DateTimeOffset EffectiveStartDate { get; init; }
    /// <summary>
    /// Constant relationship tag written under the key "r"; it is the same for every instance of
    /// this edge type and holds no per-instance data.
    /// </summary>
    [JsonPropertyName("r")] 
    [XmlElement("r")] 
    public override string Relationship => "Actors/Utilities/UtilityContract";
    
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("UtilityContract");
        builder.Append(" { ");   
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');   
        return builder.ToString();
    }

    /// <summary>
    /// Always returns true, so ToString adds a space before the closing brace. A missing end date
    /// prints as nothing, giving for example "EffectiveEndDate = , EffectiveStartDate = ...",
    /// because a Nullable without a value yields an empty string.
    /// </summary>
    protected override bool PrintMembers(StringBuilder builder)
    {
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");   
        }
        builder.Append("EffectiveEndDate = ");   
        builder.Append(EffectiveEndDate.ToString());   
        builder.Append(", EffectiveStartDate = ");   
        builder.Append(EffectiveStartDate.ToString());   
        return true;
    }
    
    /// <summary>
    /// Combines the base hash with each date's hash using the multiplier -1521134295; it covers the
    /// same fields that Equals compares, so records that Equals accepts get the same hash.
    /// </summary>
    public override int GetHashCode()
    {
        return (base.GetHashCode() * -1521134295 + EqualityComparer<DateTimeOffset?>.Default.GetHashCode(EffectiveEndDate)) * -1521134295 + EqualityComparer<DateTimeOffset>.Default.GetHashCode(EffectiveStartDate);
    }
    
    /// <summary>
    /// other is read only after base.Equals returns true. The dates are compared by DateTimeOffset
    /// equality, which compares instants, so 10:00+00:00 and 11:00+01:00 count as equal.
    /// </summary>
    public bool Equals(UtilityContract? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other) && EqualityComparer<DateTimeOffset?>.Default.Equals(EffectiveEndDate, other.EffectiveEndDate) && EqualityComparer<DateTimeOffset>.Default.Equals(EffectiveStartDate, other.EffectiveStartDate);
    }
    
    /// <summary>
    /// Copy constructor used by with-expressions; it copies both dates after the base copy has run.
    /// </summary>
    private UtilityContract(UtilityContract original) : base(original)
    {
        EffectiveEndDate = original.EffectiveEndDate;
        EffectiveStartDate = original.EffectiveStartDate;
    }
}
