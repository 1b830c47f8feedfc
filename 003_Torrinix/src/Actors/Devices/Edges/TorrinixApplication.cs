/*
 * Defines TorrinixApplication, a sealed EdgeIn record that adds only a fixed relationship tag and
 * its own XML element name. JSON and XML reading, JSON writing, equality, hashing and printing all
 * defer to EdgeIn. ToXmlAsync wraps the base attribute and element writers in a
 * TorrinixApplication element.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json.Serialization;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Edges;

[XmlType(TypeName = "TorrinixApplication", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record TorrinixApplication : EdgeIn, ITorrinixApplication
{
    /// <summary>
    /// EqualityContract keeps a TorrinixApplication unequal to other EdgeIn subtypes that hold the
    /// same field values.
    /// </summary>
    protected override Type EqualityContract => typeof(TorrinixApplication);

    public TorrinixApplication(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId)
        : base(id, relatedPartitionKey, sinkId, vertexId)
    {
    }

    /// <summary>
    /// The JSON and XML constructors are internal, so only code in this assembly builds instances
    /// from parsed input, and EdgeIn does the parsing.
    /// </summary>
    internal TorrinixApplication(JsonElement json)
        : base(json)
    {
    }
  
    internal TorrinixApplication(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) 
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    }


    public override void ToJson(Utf8JsonWriter writer)
        => base.ToJson(writer);

    /// <summary>
    /// Attributes go before child elements because XmlWriter accepts attributes only while the
    /// start tag is still open.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "TorrinixApplication", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    [JsonPropertyName("r")]
    [XmlElement("r")]
    public override string Relationship => "Actors/Devices/TorrinixApplication";

    /// <summary>
    /// The output is "TorrinixApplication { ... }" when PrintMembers writes members, and
    /// "TorrinixApplication { }" when it returns false.
    /// </summary>
    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("TorrinixApplication");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }

        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
        => base.PrintMembers(builder);

    public override int GetHashCode() =>
        base.GetHashCode();

    /// <summary>
    /// After the reference shortcut, equality rests on the base record, since this record declares
    /// no fields.
    /// </summary>
    public bool Equals(TorrinixApplication? other)
        => (object)this == other || base.Equals(other);

    private TorrinixApplication(TorrinixApplication original)
        : base(original)
    {
    }
}
