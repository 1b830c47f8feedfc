/*
 * Immutable record holding two Int32 values, end and start, that reads itself from JSON or XML and
 * writes back under the same names. XML output runs ToXmlAsync, then WriteXmlAttributesAsync,
 * which writes nothing, then WriteXmlElementsAsync, all inside a TariffPeriod element in the IEEE
 * 2030.5 namespace.
 */
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using System.Collections.Immutable;

namespace Torrinix.Common.Services.Catalog.Models;

[global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "TariffPeriod")]
public sealed record TariffPeriod : ITariffPeriod, global::Torrinix.Graph.IGraphSerializable, global::Torrinix.Graph.IXmlSerialize, global::Torrinix.Graph.IJsonSerialize, global::System.IEquatable<TariffPeriod>
{

    /// <summary>
    /// Parameters are positional with end first, so new TariffPeriod(5, 10) sets End to 5 and Start
    /// to 10.
    /// </summary>
    public TariffPeriod
    (global::System.Int32 end, global::System.Int32 start)
    {
            this.End = end;
            this.Start = start;
    }



    /// <summary>
    /// Internal; code outside the assembly reaches it through
    /// TariffPeriodJsonSerializer.GetTariffPeriod.
    /// </summary>
    internal TariffPeriod(global::System.Text.Json.JsonElement json)
    {
    	    this.End = json.GetInt32("end");
	    this.Start = json.GetInt32("start");

    }

    internal TariffPeriod(global::System.Xml.XmlElement xmlElement, global::System.String defaultPrefix, global::System.Xml.XmlNamespaceManager nsmgr)
    {
    	    this.End = xmlElement.GetInt32FromElement("end", defaultPrefix, nsmgr);
	    this.Start = xmlElement.GetInt32FromElement("start", defaultPrefix, nsmgr);

    }

    /// <summary>
    /// Writes only the two properties and never an opening or closing brace, so the caller must
    /// already have started the JSON object.
    /// </summary>
    public void ToJson(global::System.Text.Json.Utf8JsonWriter writer)
    {
    	    writer.WriteInt32("end", this.End);
	    writer.WriteInt32("start", this.Start);

    }

    public async global::System.Threading.Tasks.ValueTask ToXmlAsync(global::System.Xml.XmlWriter writer)
    {
    	    await writer.WriteStartElementAsync(null,"TariffPeriod", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
	    await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
	    await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
	    await writer.WriteEndElementAsync().ConfigureAwait(false);

    }

    public  global::System.Threading.Tasks.ValueTask WriteXmlAttributesAsync(global::System.Xml.XmlWriter writer)
    {

        // There are no attributes; default is an already-completed ValueTask.
        return default;
    }

    public async global::System.Threading.Tasks.ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
    {
    	    // Child elements get a null prefix and namespace, and end is written before start, the
    	    // same order in which both constructors read them.
    	    await writer.WriteInt32ToElementAsync("end", null, null,this.End).ConfigureAwait(false);
	    await writer.WriteInt32ToElementAsync("start", null, null,this.Start).ConfigureAwait(false);

    }

    [global::System.Text.Json.Serialization.JsonPropertyName("end")]
    [global::System.Xml.Serialization.XmlElementAttribute("end")]
    public global::System.Int32 End
    { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("start")]
    [global::System.Xml.Serialization.XmlElementAttribute("start")]
    public global::System.Int32 Start
    { get; init; }





}
