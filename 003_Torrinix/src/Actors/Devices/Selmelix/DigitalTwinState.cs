/*
 * A record holding a digital twin's state: an ESS state, AC and DC EV transaction states, and an
 * off-grid flag, all set only at construction. The public constructor builds it in code. The
 * internal constructors are called by the JSON and XML serializer extension classes and read each
 * member by its wire name. ToJson and ToXmlAsync write the same four members back in the same
 * order. Record equality compares all four properties, and the three interface-typed members are
 * compared through their own Equals.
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

[XmlType(Namespace="urn:ieee:std:2030.5:ns", TypeName="DigitalTwinState")]
public sealed record DigitalTwinState : IDigitalTwinState
{
    /// <summary>
    /// The wire names in these attributes are repeated as string literals in the reading and
    /// writing members below. Renaming one means changing it in every place.
    /// </summary>
    [JsonPropertyName("essState")]
    [XmlElement(ElementName="essState")]
    public IDigitalTwinEssState EssState { get; init; }
    [JsonPropertyName("evAcTransaction")]
    [XmlElement(ElementName="evAcTransaction")]
    public IDigitalTwinTransactionState EvAcTransaction { get; init; }
    [JsonPropertyName("evDcTransaction")]
    [XmlElement(ElementName="evDcTransaction")]
    public IDigitalTwinTransactionState EvDcTransaction { get; init; }
    /// <summary>
    /// Nullable, so an absent flag is distinct from false. The public constructor's default leaves
    /// it null.
    /// </summary>
    [JsonPropertyName("isOffGrid")]
    [XmlElement(ElementName="isOffGrid")]
    public bool? IsOffGrid { get; init; }

    public DigitalTwinState(IDigitalTwinEssState essState = default, IDigitalTwinTransactionState evAcTransaction = default, IDigitalTwinTransactionState evDcTransaction = default, bool?
        isOffGrid = default)
    {
        this.EssState = essState;
        this.EvAcTransaction = evAcTransaction;
        this.EvDcTransaction = evDcTransaction;
        this.IsOffGrid = isOffGrid;
    }

    /// <summary>
    /// Called through DigitalTwinStateJsonSerializer. The nested members use the readers for their
    /// own types, so parsing recurses into those objects.
    /// </summary>
    internal DigitalTwinState(JsonElement json)
    {
        EssState = json.TryGetDigitalTwinEssState("essState");
        EvAcTransaction = json.TryGetDigitalTwinTransactionState("evAcTransaction");
        EvDcTransaction = json.TryGetDigitalTwinTransactionState("evDcTransaction");
        IsOffGrid = json.TryGetBoolean("isOffGrid");
    }

    internal DigitalTwinState(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // The nested objects are looked up with defaultPrefix, the same as isOffGrid below.
        EssState = xmlElement.TryGetDigitalTwinEssStateFromElement("essState", defaultPrefix, nsmgr);
        EvAcTransaction = xmlElement.TryGetDigitalTwinTransactionStateFromElement("evAcTransaction", defaultPrefix, nsmgr);
        EvDcTransaction = xmlElement.TryGetDigitalTwinTransactionStateFromElement("evDcTransaction", defaultPrefix, nsmgr);
        IsOffGrid = xmlElement.TryGetBooleanFromElement("isOffGrid", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes only the four name/value pairs, with no start or end object. The caller must already
    /// have opened the enclosing JSON object and must close it afterwards.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteObject("essState", EssState);
        writer.SafeWriteObject("evAcTransaction", EvAcTransaction);
        writer.SafeWriteObject("evDcTransaction", EvDcTransaction);
        writer.SafeWriteBoolean("isOffGrid", IsOffGrid);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The attribute step must run before the child elements, because XmlWriter only accepts
        // attributes directly after a start element.
        await writer.WriteStartElementAsync(prefix: null, localName: "DigitalTwinState", @ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(continueOnCapturedContext: false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
        await writer.WriteEndElementAsync().ConfigureAwait(continueOnCapturedContext: false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // No attributes are written. The default ValueTask is already completed, so awaiting it in
        // ToXmlAsync costs nothing.
        return default;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteObjectToElementAsync("essState", null, null, EssState).ConfigureAwait(continueOnCapturedContext: false);
        await writer.SafeWriteObjectToElementAsync("evAcTransaction", null, null, EvAcTransaction).ConfigureAwait(continueOnCapturedContext: false);
        await writer.SafeWriteObjectToElementAsync("evDcTransaction", null, null, EvDcTransaction).ConfigureAwait(continueOnCapturedContext: false);
        await writer.SafeWriteBooleanToElementAsync("isOffGrid", null, null, IsOffGrid).ConfigureAwait(continueOnCapturedContext: false);
    }
}
#nullable disable
