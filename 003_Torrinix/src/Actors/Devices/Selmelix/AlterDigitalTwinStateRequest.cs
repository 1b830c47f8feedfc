/*
 * Holds one digital twin state and carries it between the object, JSON and XML. The internal
 * constructors read a "state" member from a JSON or XML element. ToJson and ToXmlAsync write the
 * state back under the same name, and ToXmlAsync wraps it in an AlterDigitalTwinStateRequest
 * element in the 2030.5 namespace.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Represents the request to alter the digital twin state.
/// </summary>
[XmlType("AlterDigitalTwinStateRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AlterDigitalTwinStateRequest : IAlterDigitalTwinStateRequest
{
    /// <summary>
    /// Initializes a new instance of the <see cref="AlterDigitalTwinStateRequest"/> class.
    /// </summary>
    /// <param name="state">The digital twin state.</param>
    public AlterDigitalTwinStateRequest(IDigitalTwinState state)
    {
        State = state;
    }

    internal AlterDigitalTwinStateRequest(JsonElement json)
    {
        State = json.GetDigitalTwinState("state");
    }

    internal AlterDigitalTwinStateRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        State = xmlElement.GetDigitalTwinStateFromElement("state", "", nsmgr);
    }

    /// <inheritdoc/>
    public void ToJson(Utf8JsonWriter writer)
    {
        // Only the named state property is written, so the caller opens and closes the surrounding
        // JSON object.
        writer.WriteObject("state", State);
    }

    /// <inheritdoc/>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(default, "AlterDigitalTwinStateRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must come before child elements, because an XmlWriter cannot add attributes
        // once element content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // There are no attributes, so an already completed ValueTask is returned.
        return default;
    }

    /// <inheritdoc/>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteObjectToElementAsync("state", default, default, State).ConfigureAwait(false);
    }

    /// <summary>
    /// The digital twin state.
    /// </summary>
    [JsonPropertyName("state")]
    [XmlElement("state")]
    public IDigitalTwinState State { get; init; }
}
