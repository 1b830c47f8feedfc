/*
 * Carries a request to start a charging phase: a charging mode, a target and an optional trigger
 * source. Values come from the public constructor, a JsonElement or an XmlElement, and leave
 * through ToJson or ToXmlAsync. The JSON property names and XML element names are literal strings
 * repeated in the attributes, readers and writers, so renaming a field means changing every copy.
 */
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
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

/// <summary>SELMELIX start phase request.</summary>
[XmlTypeAttribute(Namespace="urn:ieee:std:2030.5:ns",TypeName="SelmelixStartPhaseRequest")]
public sealed record SelmelixStartPhaseRequest : ISelmelixStartPhaseRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>Charging mode.</summary>
    [XmlElementAttribute("mode")]
    [JsonPropertyName("mode")]
    public ChargingModeType Mode { get; init; }

    /// <summary>Target.</summary>
    [XmlElementAttribute("target")]
    [JsonPropertyName("target")]
    public ChargingTargetType Target { get; init; }

    /// <summary>Trigger source.</summary>
    [XmlElementAttribute("triggerSource")]
    [JsonPropertyName("triggerSource")]
    public ITriggerSource? TriggerSource { get; init; }

    /// <summary>
    /// TriggerSource defaults to null, so callers may pass only mode and target.
    /// </summary>
    public SelmelixStartPhaseRequest(ChargingModeType mode, ChargingTargetType target, ITriggerSource? triggerSource = default)
    {
        Mode = mode;
        Target = target;
        TriggerSource = triggerSource;
    }

    /// <summary>
    /// Used by the JSON serializer helpers. Mode and target go through Get readers, while the
    /// nullable trigger source goes through TryGet, matching its optional constructor parameter.
    /// </summary>
    internal SelmelixStartPhaseRequest(JsonElement json)
    {
        Mode = json.GetChargingModeType("mode");
        Target = json.GetChargingTargetType("target");
        TriggerSource = json.TryGetTriggerSource("triggerSource");
    }

    /// <summary>
    /// Used by the XML serializer helpers; each child is looked up with an empty prefix and the
    /// supplied namespace manager.
    /// </summary>
    internal SelmelixStartPhaseRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        Mode = xmlElement.GetChargingModeTypeFromElement("mode", "", nsmgr);
        Target = xmlElement.GetChargingTargetTypeFromElement("target", "", nsmgr);
        TriggerSource = xmlElement.TryGetTriggerSourceFromElement("triggerSource", "", nsmgr);
    }

    /// <summary>
    /// Writes only the three properties and no enclosing object. Utf8JsonWriter accepts property
    /// names only inside an object, so the caller must have started one on the writer.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteStringEnum("mode", Mode);
        writer.WriteStringEnum("target", Target);
        writer.SafeWriteObject("triggerSource", TriggerSource);
    }

    /// <summary>
    /// Attributes are written before child elements because XmlWriter does not allow attributes
    /// once element content has begun. The null prefix leaves the choice of prefix to the writer.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "SelmelixStartPhaseRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Writes nothing, because all three properties map to child elements.
    /// </summary>
    public async ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
    }

    /// <summary>
    /// Writes the children in the order mode, target, triggerSource, the same order ToJson uses.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteStringEnumToElementAsync("mode", default, default, Mode).ConfigureAwait(false);
        await writer.WriteStringEnumToElementAsync("target", default, default, Target).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("triggerSource", default, default, TriggerSource).ConfigureAwait(false);
    }
}
