/*
 * Holds one optional name for a configuration request and moves it to and from JSON and XML. The
 * JSON and XML constructors read only the "name" member, and ToJson writes it under the same key.
 * ToXmlAsync opens a ConfigurationRequest element in the record's XML namespace, then writes
 * attributes, then child elements, then closes it. Attributes must come before any child element,
 * so that order has to stay.
 */
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.Devices.Requests;

[XmlType(AnonymousType = false, TypeName = "ConfigurationRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ConfigurationRequest : IConfigurationRequest
{
    [XmlElement(IsNullable = false, DataType = "string", ElementName = "name")]
    [JsonPropertyName("name")]
    public string? Name { get; init; }

    /// <summary>
    /// Name is the only state, so a request made from no argument carries no name.
    /// </summary>
    public ConfigurationRequest(string? name = null)
        => Name = name;

    internal ConfigurationRequest(JsonElement json)
    {
        Name = json.TryGetString("name");
    }

    internal ConfigurationRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        Name = xmlElement.TryGetStringFromElement("name", defaultPrefix, nsmgr);
    }

    public void ToJson(Utf8JsonWriter writer)
    {
		writer.SafeWriteString("name", Name);
    }

    public async ValueTask ToXmlAsync (XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "ConfigurationRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The record has no XML attributes, so this step finishes at once and adds nothing.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => ValueTask.CompletedTask;

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // The null prefix and namespace arguments leave the name element's namespace to the
        // helper.
        await writer.SafeWriteStringToElementAsync("name", null, null, Name).ConfigureAwait(false);
    }
}
