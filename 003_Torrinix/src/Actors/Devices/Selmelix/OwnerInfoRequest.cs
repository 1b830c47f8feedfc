/*
 * Holds an owner-info request whose only data is an optional Name, which can be built from a JSON
 * object or an XML element and written back to either. The JSON and XML constructors both read a
 * child called "name". ToJson writes just that property into an object the caller has already
 * opened, while ToXmlAsync emits a whole OwnerInfoRequest element around it.
 */
using System;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Torrinix.Text.Json;
using Torrinix.Graph;


namespace Torrinix.Actors.Devices.Selmelix;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "OwnerInfoRequest")]
public sealed record class OwnerInfoRequest : IOwnerInfoRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    public OwnerInfoRequest(string? name = default)
    {
        Name = name;
    }

    internal OwnerInfoRequest(JsonElement json)
    {
        Name = json.TryGetString("name");
    }

    internal OwnerInfoRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        Name = xmlElement.TryGetStringFromElement("name", defaultPrefix, nsmgr);
    }

    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteString("name", Name);
    }

    /// <summary>
    /// Attributes are written before child elements because an XmlWriter cannot add attributes to
    /// an element once its content has started.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(default, "OwnerInfoRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Writes nothing and returns a completed ValueTask, since this type has no XML attributes.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteStringToElementAsync("name", null, null, Name).ConfigureAwait(false);
    }

    [JsonPropertyName("name")]
    [XmlElement("name")]
    public string? Name { get; init; }
}
