/*
 * Carries the status reply to a trigger-message request. The status enters through the public
 * constructor, a JsonElement or an XmlElement, and leaves through ToJson or ToXmlAsync. In every
 * path it uses the wire name "status", even though the property is called TriggerMessageStatus.
 */
using Torrinix.Graph;
using Torrinix.Text.Json;
using Microsoft.Graph.Models;
using Microsoft.Graph.Models.ExternalConnectors;
using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>SELMELIX trigger message response.</summary>
[XmlTypeAttribute(Namespace="urn:ieee:std:2030.5:ns",TypeName="SelmelixTriggerMessageResponse")]
public sealed record SelmelixTriggerMessageResponse : ISelmelixTriggerMessageResponse, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>Status.</summary>
    [XmlElementAttribute("status")]
    [JsonPropertyName("status")]
    public TriggerMessageStatus TriggerMessageStatus { get; init; }

    public SelmelixTriggerMessageResponse(TriggerMessageStatus triggerMessageStatus)
    {
        TriggerMessageStatus = triggerMessageStatus;
    }

    /// <summary>
    /// Reads the "status" property, not the C# property's own name.
    /// </summary>
    internal SelmelixTriggerMessageResponse(JsonElement json)
    {
        TriggerMessageStatus = json.GetTriggerMessageStatus("status");
    }

    /// <summary>
    /// Looks up the "status" child with an empty prefix and the supplied namespace manager.
    /// </summary>
    internal SelmelixTriggerMessageResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        TriggerMessageStatus = xmlElement.GetTriggerMessageStatusFromElement("status", "", nsmgr);
    }

    /// <summary>
    /// Writes one property and no enclosing object, so the caller must already be inside a JSON
    /// object.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteStringEnum("status", TriggerMessageStatus);
    }

    /// <summary>
    /// Writes the start element in the 2030.5 namespace, then attributes, then children. Attributes
    /// come first because XmlWriter needs them before any content.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "SelmelixTriggerMessageResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Writes nothing, because status is a child element, not an attribute.
    /// </summary>
    public async ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteStringEnumToElementAsync("status", default, default, TriggerMessageStatus).ConfigureAwait(false);
    }
}
