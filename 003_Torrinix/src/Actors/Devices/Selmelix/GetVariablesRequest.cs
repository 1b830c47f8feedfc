/*
 * Wraps a list of variable-data items in an immutable record and converts it to and from JSON and
 * XML, always under the name "getVariableData". Constructors fill VariablesData from a sequence, a
 * JSON array or XML child elements, and ToJson and ToXmlAsync write it back. Equality compares the
 * items in order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Immutable;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

[XmlType("GetVariablesRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record GetVariablesRequest : IGetVariablesRequest
{
    /// <summary>
    /// ToImmutableArray copies the input, so the caller's collection can change afterwards without
    /// affecting this request.
    /// </summary>
    public GetVariablesRequest(IEnumerable<IGetVariableData> variablesData) =>
        VariablesData = variablesData.ToImmutableArray();

    internal GetVariablesRequest(JsonElement json) =>
        VariablesData = json.GetGetVariableDataArray("getVariableData");

    /// <summary>
    /// The items are read with the defaultPrefix argument as their prefix.
    /// </summary>
    internal GetVariablesRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) =>
        VariablesData = xmlElement.GetGetVariableDataArrayFromElement("getVariableData", defaultPrefix, nsmgr);

    public void ToJson(Utf8JsonWriter writer) =>
        writer.WriteObjectArray("getVariableData", VariablesData);

    [JsonPropertyName("getVariableData")]
    [XmlElement("getVariableData")]
    public IReadOnlyList<IGetVariableData> VariablesData { get; init; }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The start element comes first, then the empty attribute step, then the children, which
        // is the order XmlWriter needs.
        await writer.WriteStartElementAsync(null, "GetVariablesRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) =>
        default;

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteObjectArrayToElementAsync("getVariableData", null, null, VariablesData).ConfigureAwait(false);
    }

    /// <summary>
    /// Replaces the record's built-in equality, which would compare the lists by reference. Two
    /// requests holding equal items in the same order are equal.
    /// </summary>
    public bool Equals(GetVariablesRequest other) =>
        other is not null &&
        VariablesData.AreSequenceEqual(other.VariablesData, null);

    /// <summary>
    /// The hash comes from the sequence alone, matching what Equals compares.
    /// </summary>
    public override int GetHashCode() =>
        VariablesData.GetSequentalHashCode();
}
