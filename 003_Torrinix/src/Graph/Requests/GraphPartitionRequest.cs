/*
 * Defines an immutable request that adds a partition key, carried as "tpk", to the fields of
 * GraphTokenRequest and moves it to and from JSON and XML. Each reading constructor lets the base
 * constructor read its own fields first and then reads tpk from the same source. Each writer emits
 * the base content before tpk, so tpk always follows the inherited content. Equality, hashing and
 * printing also call the base first and then fold in PartitionKey. The literal "tpk" appears in
 * both the hand-written readers and writers and in the property attributes, so these must be kept
 * in step.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Text.Json;
using System.Xml;
using System.Xml.Serialization;


namespace Torrinix.Graph.Requests;

[XmlType(TypeName = "GraphPartitionRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record GraphPartitionRequest : GraphTokenRequest, IGraphPartitionRequest
{
    /// <summary>
    /// Returning this exact type makes record equality treat instances of other record types in the
    /// hierarchy as unequal, even when their shared fields match.
    /// </summary>
    protected override Type EqualityContract {
        get { return typeof(GraphPartitionRequest); }
    }

    /// <inheritdoc />
    public GraphPartitionRequest(GraphContainer container, string partitionKey) : base(container)
    {
        PartitionKey = partitionKey;
    }
    
    #region Json
        
    /// <inheritdoc />
    internal GraphPartitionRequest(JsonElement json) : base(json)
    {
        PartitionKey = json.GetString("tpk");
    }
    
    public override void ToJson(Utf8JsonWriter writer)
    {
        // The base content is written first, so tpk lands after whatever GraphTokenRequest writes.
        base.ToJson(writer);
        writer.WriteString("tpk", PartitionKey);
    }
    
    #endregion
    
    #region Xml
    
    /// <inheritdoc />
    internal GraphPartitionRequest(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        PartitionKey = xmlElement.GetStringFromElement("tpk", defaultPrefix, nsmgr);
    }

    /// <inheritdoc />
    public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        // Attributes go before child elements because an XmlWriter accepts attributes only while
        // the start tag is still open.
        await writer.WriteStartElementAsync(null, nameof(GraphPartitionRequest), "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);

        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public override async System.Threading.Tasks.ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
    {
        // Calling the base first puts the inherited elements before tpk in the output.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("tpk", null, null, PartitionKey)
            .ConfigureAwait(false);
    }

    #endregion

    /// <inheritdoc />
    [JsonPropertyName("tpk")]
    [XmlElement("tpk")]
    public string PartitionKey { get; init; } = null!;

    #region Object Overloads

    /// <inheritdoc />
    public override string ToString()
    {
        var sb = new System.Text.StringBuilder();
        sb.Append(nameof(GraphPartitionRequest));
        sb.Append(" { ");
        if (PrintMembers(sb))
        {
            sb.Append(' ');
        }

        sb.Append('}');
        return sb.ToString();
    }
    
    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        // A true result from the base means it already wrote members, so a comma separates them
        // from PartitionKey. ToString then wraps the result, giving "GraphPartitionRequest { <base
        // members>, PartitionKey = p7 }" for key "p7".
        if(base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append(nameof(PartitionKey));
        builder.Append(" = ");
        builder.Append(PartitionKey);
        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // Multiplies the base hash before adding the key's hash, so inherited fields and the key
        // both affect the result. A null key hashes as 0 under the default comparer.
        return base.GetHashCode() * -1521134295 +
               System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(PartitionKey);
    }

    /// <inheritdoc />
    public bool Equals(GraphPartitionRequest? other)
    {
        // PartitionKey is compared only after base.Equals has succeeded, and reference identity
        // short-circuits both checks.
        return ReferenceEquals(this, other) || (base.Equals(other) &&
                                                System.Collections.Generic.EqualityComparer<string>.Default
                                                    .Equals(PartitionKey, other.PartitionKey));
    }

    /// <inheritdoc />
    private GraphPartitionRequest(GraphPartitionRequest original) : base(original)
    {
        // Used by with-expressions to clone the record: base(original) copies the inherited
        // fields, and this line copies the key.
        PartitionKey = original.PartitionKey;
    }

    #endregion
}
