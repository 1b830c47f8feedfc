/*
 * Holds a message text, its format and an optional language, and converts them to and from JSON
 * and XML. An instance is built directly or read from a JSON element or an XML element. It is
 * written back either as JSON properties or as a MessageContent element in the 2030.5 namespace.
 * The XML output opens that element, writes attributes, then child elements, then closes it.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

[XmlType(TypeName = "MessageContent", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record MessageContent : IMessageContent
{
    public MessageContent(string content, MessageFormat format, string? language = null) =>
        (Content, Format, Language) = (content, format, language);

    /// <summary>
    /// Reads the "content", "format" and "language" properties of the JSON object. Language goes
    /// through a Try helper, unlike the two required fields.
    /// </summary>
    internal MessageContent(JsonElement json)
    {
        Content = json.GetString("content");
        Format = json.GetMessageFormat("format");
        Language = json.TryGetString("language");
    }

    /// <summary>
    /// defaultPrefix and nsmgr are passed unchanged to each child lookup, so the names resolve
    /// against the caller's namespace setup.
    /// </summary>
    internal MessageContent(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager? nsmgr)
    {
        Content = xmlElement.GetStringFromElement("content", defaultPrefix, nsmgr);
        Format = xmlElement.GetMessageFormatFromElement("format", defaultPrefix, nsmgr);
        Language = xmlElement.TryGetStringFromElement("language", defaultPrefix, nsmgr);
    }

    [JsonPropertyName("content")]
    [XmlElement("content")]
    public string Content { get; init; }

    [JsonPropertyName("format")]
    [XmlElement("format")]
    public MessageFormat Format { get; init; }

    [JsonPropertyName("language")]
    [XmlElement("language")]
    public string? Language { get; init; }

    /// <summary>
    /// Writes only the three properties, so the caller must open and close the enclosing JSON
    /// object.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteString("content", Content);
        writer.WriteStringEnum("format", Format);
        writer.SafeWriteString("language", Language);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "MessageContent", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);

        // Attributes must come before child elements, because XmlWriter accepts attributes only
        // while the start tag is still open.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The type has no XML attributes, so this returns an already completed task.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// Writes the content, format and language children into whatever element the caller has
    /// opened.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteStringToElementAsync("content", null, null, Content).ConfigureAwait(false);
        await writer.WriteStringEnumToElementAsync("format", null, null, Format)
            .ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("language", null, null, Language).ConfigureAwait(false);
    }
}
