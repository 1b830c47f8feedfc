/*
 * A record carrying one controlId string, used as a request message. Internal constructors, called
 * by the serializer extension classes, read it from JSON or XML. ToJson and ToXmlAsync write it
 * back under the same controlId name. As a record, its equality compares ControlId.
 */
#nullable disable

#pragma warning disable 1591, 0108, 0169

using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

[XmlType(Namespace="urn:ieee:std:2030.5:ns", TypeName="SelmelixControlCleanDataRequest")]
public sealed record SelmelixControlCleanDataRequest : ISelmelixControlCleanDataRequest
{
    /// <summary>
    /// The name controlId also appears as string literals in both reading constructors and both
    /// writers, so a rename must be made in all of them.
    /// </summary>
    [JsonPropertyName("controlId")]
    [XmlElement(ElementName="controlId")]
    public string ControlId { get; init; }

    /// <summary>
    /// controlId defaults to null, so new SelmelixControlCleanDataRequest() gives a request with no
    /// id.
    /// </summary>
    public SelmelixControlCleanDataRequest(string controlId = default)
    {
        this.ControlId = controlId;
    }

    internal SelmelixControlCleanDataRequest(JsonElement json)
    {
        ControlId = json.TryGetString("controlId");
    }

    internal SelmelixControlCleanDataRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        ControlId = xmlElement.TryGetStringFromElement("controlId", defaultPrefix, nsmgr);
    }

    public void ToJson(Utf8JsonWriter writer)
    {
        // Writes just the one property, so the caller must already have started the JSON object
        // that contains it.
        writer.SafeWriteString("controlId", ControlId);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element is opened in the 2030.5 namespace with no prefix. The empty attribute step
        // then runs before the controlId child, as XmlWriter requires.
        await writer.WriteStartElementAsync(prefix: null, localName: "SelmelixControlCleanDataRequest", @ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(continueOnCapturedContext: false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
        await writer.WriteEndElementAsync().ConfigureAwait(continueOnCapturedContext: false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteStringToElementAsync("controlId", null, null, ControlId).ConfigureAwait(continueOnCapturedContext: false);
    }
}
#nullable disable
