/*
 * Defines an immutable time-series point that carries a Unix time, an id, a partition key and an
 * optional quality, and moves it to and from JSON and XML under the same short names "_p", "id",
 * "pk" and "quality". The public constructor builds a point directly, while the two internal ones
 * rebuild it from a parsed JsonElement or from an XmlElement with its namespace manager. Writing
 * XML opens a DataPoint element in the IEEE 2030.5 namespace, then runs the attribute hook before
 * the element hook, so derived records can extend both.
 */
using Torrinix.Graph;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using static Torrinix.Common.TimeSeries.TimeSeriesDateExtensions;

namespace Torrinix.Common.TimeSeries;

/// <summary>
/// Record equality compares all four properties, so two points with the same partition key and Id
/// but different quality are unequal.
/// </summary>
[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "DataPoint")]
public record DataPoint : IDataPoint, IGraphSerializable, IXmlSerialize, IJsonSerialize, System.IEquatable<DataPoint>
{
    [XmlElementAttribute("_p")]
    [JsonPropertyNameAttribute("_p")]
    public ulong UnixDateTime
    {
        get;
        init;
    }

    [XmlElementAttribute("id")]
    [JsonPropertyNameAttribute("id")]
    public string Id
    {
        get;
        init;
    }

    [XmlElementAttribute("pk")]
    [JsonPropertyNameAttribute("pk")]
    public string PartitionKey
    {
        get;
        init;
    }

    [XmlElementAttribute("quality")]
    [JsonPropertyNameAttribute("quality")]
    public DataPointQuality? Quality
    {
        get;
        init;
    }

    public DataPoint(string id, string partitionKey, ulong unixDateTime, DataPointQuality? quality = null)
    {
        this.UnixDateTime = unixDateTime;
        this.Id = id;
        this.PartitionKey = partitionKey;
        this.Quality = quality;
    }

    /// <summary>
    /// Each property is read by name, and only quality goes through a Try reader, which matches its
    /// nullable type.
    /// </summary>
    internal DataPoint(JsonElement json)
    {
        this.Id = json.GetString("id");
        this.PartitionKey = json.GetString("pk");
        this.Quality = json.TryGetDataPointQuality("quality");
        this.UnixDateTime = json.GetUInt64("_p");
    }

    internal DataPoint(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        this.Id = xmlElement.GetStringFromElement("id", defaultPrefix, nsmgr);
        this.PartitionKey = xmlElement.GetStringFromElement("pk", defaultPrefix, nsmgr);
        // Quality is looked up with defaultPrefix, like the other
        // three elements.
        this.Quality = xmlElement.TryGetDataPointQualityFromElement("quality", defaultPrefix, nsmgr);
        this.UnixDateTime = xmlElement.GetUInt64FromElement("_p", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes the four properties but not the object braces, so the caller must already have
    /// started a JSON object on the writer.
    /// </summary>
    public virtual void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteUInt64("_p", this.UnixDateTime);
        writer.WriteString("id", this.Id);
        writer.WriteString("pk", this.PartitionKey);
        writer.SafeWriteEnum("quality", this.Quality);
    }

    public virtual async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix leaves it to the writer to bind the 2030.5 namespace for this element.
        await writer.WriteStartElementAsync(null, "DataPoint", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes have to follow the start tag directly, so this hook must run before any child
        // element is written.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public virtual ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // Returns an already completed ValueTask, because the base point has no attributes to
        // write.
        return default;
    }

    public virtual async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteUInt64ToElementAsync("_p", null, null, this.UnixDateTime).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("id", null, null, this.Id).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("pk", null, null, this.PartitionKey).ConfigureAwait(false);
        await writer.SafeWriteEnumToElementAsync("quality", null, null, this.Quality).ConfigureAwait(false);
    }
}
