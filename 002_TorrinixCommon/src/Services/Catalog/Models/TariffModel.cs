/*
 * An init-only record holding five tariff strings. It can be built from constructor arguments, a
 * JSON object or an XML element, and written back to JSON or XML. Reading and writing use the same
 * lower-camel names (description, name, uri, uriSource, utility) as the JsonPropertyName and
 * XmlElement attributes, so renaming a member means changing it in all of these places. XML output
 * is split into virtual steps so derived records can add attributes and elements around the base
 * content.
 */
using System;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Common.Services.Catalog.Models;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "TariffModel")]
public record TariffModel : ITariffModel, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    public TariffModel(string description,
    string name,
    string uri,
    string uriSource,
    string utility)
    {
        Description = description;
        Name = name;
        Uri = uri;
        UriSource = uriSource;
        Utility = utility;
    }

    internal TariffModel(JsonElement json)
    {
        Description = json.GetString("description");
        Name = json.GetString("name");
        Uri = json.GetString("uri");
        UriSource = json.GetString("uriSource");
        Utility = json.GetString("utility");
    }

    internal TariffModel(XmlElement xmlElement,
    string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        Description = xmlElement.GetStringFromElement("description", defaultPrefix, nsmgr);
        Name = xmlElement.GetStringFromElement("name", defaultPrefix, nsmgr);
        Uri = xmlElement.GetStringFromElement("uri", defaultPrefix, nsmgr);
        UriSource = xmlElement.GetStringFromElement("uriSource", defaultPrefix, nsmgr);
        Utility = xmlElement.GetStringFromElement("utility", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes only name/value pairs, with no start or end object, so the caller must already have
    /// an object open on the writer; a derived record can call this and then add its own
    /// properties.
    /// </summary>
    public virtual void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteString("description", Description);
        writer.WriteString("name", Name);
        writer.WriteString("uri", Uri);
        writer.WriteString("uriSource", UriSource);
        writer.WriteString("utility", Utility);
    }

    public virtual async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Passing a null prefix leaves the writer to choose the prefix for this namespace.
        await writer.WriteStartElementAsync(null, "TariffModel", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // Attributes go before elements because XmlWriter accepts attributes only while the start
        // tag is still open.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Empty hook: the base record has no attributes, so it completes synchronously.
    /// </summary>
    public virtual ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// Children are written in the fixed order description, name, uri, uriSource, utility, and
    /// readers of this output see them in that order.
    /// </summary>
    public virtual async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteStringToElementAsync("description", null, null, Description).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("name", null, null, Name).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("uri", null, null, Uri).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("uriSource", null, null, UriSource).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("utility", null, null, Utility).ConfigureAwait(false);
    }

    [System.Text.Json.Serialization.JsonPropertyName("description")]
    [System.Xml.Serialization.XmlElement("description")]
    public string Description { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("name")]
    [System.Xml.Serialization.XmlElement("name")]
    public string Name { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("uri")]
    [System.Xml.Serialization.XmlElement("uri")]
    public string Uri { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("uriSource")]
    [System.Xml.Serialization.XmlElement("uriSource")]
    public string UriSource { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("utility")]
    [System.Xml.Serialization.XmlElement("utility")]
    public string Utility { get; init; }
}
