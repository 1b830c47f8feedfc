/*
 * An immutable group record that adds a name and an owner id to the id and tenant id kept by
 * TorrinixUserOrGroup. It is built either from values or from JSON or XML, through internal
 * constructors that the serializer classes reach, and is written back through ToJson and
 * ToXmlAsync. Each writer lets the base write first and then adds "name" followed by "ownerId",
 * the same names the readers use. Equality, hashing and printing are written out by hand and
 * include Name and OwnerId after the base members. Two groups are equal only when the base state,
 * the name and the owner all match.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Principals.Groups;

[XmlType(TypeName = "TorrinixGroup", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record TorrinixGroup : TorrinixUserOrGroup, ITorrinixGroup
{
    /// <summary>
    /// Id and tenantId are handed to the base, and Name and OwnerId are stored here.
    /// </summary>
    public TorrinixGroup(Guid id, string name, Guid ownerId, Guid tenantId) : base(id, tenantId)
    {
        Name    = name;
        OwnerId = ownerId;
    }
    
    /// <summary>
    /// The base reads its own properties from the same object first, and then "name" and "ownerId"
    /// are read.
    /// </summary>
    internal TorrinixGroup(JsonElement json) : base(json)
    {
        Name    =  json.GetString( "name"   );
        OwnerId = json.GetGuid( "ownerId" );
    }

    /// <summary>
    /// The base receives the same defaultPrefix and nsmgr, so both resolve element names the same
    /// way.
    /// </summary>
    internal TorrinixGroup(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        Name    = xmlElement.GetStringFromElement("name", defaultPrefix, nsmgr);
        OwnerId = xmlElement.GetGuidFromElement("ownerId", defaultPrefix, nsmgr);
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);

        writer.WriteString("name", Name);
        
        writer.WriteGuid( "ownerId", OwnerId);
    }

    /// <summary>
    /// The element name and namespace here must match the XmlType attribute, or documents written
    /// here will not read back as TorrinixGroup.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "TorrinixGroup", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // Attributes go before the children, because XmlWriter accepts attributes only before an
        // element's content starts.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Base children are written first, followed by name and then ownerId.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        
        await  writer.WriteStringToElementAsync( "name", null, null, Name).ConfigureAwait(false);
        
        await  writer.WriteGuidToElementAsync( "ownerId", null, null, OwnerId).ConfigureAwait(false);
    }

    [JsonPropertyName("name")]
    [System.Xml.Serialization.XmlElement("name")]
    public string Name { get; init; }

    /// <summary>
    /// Unique identifier for the owner.
    /// </summary>
    [JsonPropertyName("ownerId")]
    [System.Xml.Serialization.XmlElement("ownerId")]
    public Guid OwnerId { get; init; }

    
    
    /// <summary>
    /// Type returns the same constant for every TorrinixGroup, whatever its field values.
    /// </summary>
    [JsonPropertyName("pk")]
    [System.Xml.Serialization.XmlElement("pk")]
    public override  string  Type => "Principals/Groups/TorrinixGroup";

    /// <inheritdoc />
    public override string ToString()
    {
        // This follows the record pattern "TorrinixGroup { members }". PrintMembers always returns
        // true, so there is always a space before the closing brace.
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("TorrinixGroup");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }

        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        // The ", " separator is added only when the base printed something.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("Name = ");
        // A null Name appends nothing, so "Name = " is followed directly by ", OwnerId".
        builder.Append(Name);
        builder.Append(", OwnerId = ");
        builder.Append(OwnerId.ToString());
        return true;
    }
    
    /// <inheritdoc />
    public override int GetHashCode() => (base.GetHashCode() * -1521134295 + (System.Collections.Generic.EqualityComparer<string>.Default).GetHashCode(Name)) * -1521134295 + (System.Collections.Generic.EqualityComparer<Guid>.Default).GetHashCode(OwnerId);

    /// <inheritdoc />
    public bool Equals(TorrinixGroup other) => (object)this == other || (base.Equals(other) && (System.Collections.Generic.EqualityComparer<string>.Default).Equals(Name, other.Name) && (System.Collections.Generic.EqualityComparer<Guid>.Default).Equals(OwnerId, other.OwnerId));

    /// <summary>
    /// Private copy constructor that with-expressions use to clone the record. It copies the base
    /// state, then Name and OwnerId.
    /// </summary>
    private TorrinixGroup(TorrinixGroup original) : base(original)
    {
        Name = original.Name;
        OwnerId = original.OwnerId;
    }
    
    /// <summary>
    /// Record equality checks this contract, so a record of another type with matching fields
    /// compares unequal.
    /// </summary>
    protected override Type EqualityContract => typeof(TorrinixGroup);
}
