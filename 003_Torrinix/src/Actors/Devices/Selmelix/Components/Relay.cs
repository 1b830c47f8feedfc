using Torrinix.Graph;
using Torrinix.Text.Json;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Components;

/// <summary>
/// Resource representing a Relay in an IEEE 2030.5 controller.
/// </summary>
/// <param name="Id">Unique identifier for the Relay.</param>
/// <param name="OperationState">Possible values: CLOSED = 0 OPEN = 1.</param>
[XmlType(TypeName = "Relay", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record Relay : IRelay
{
    /// <summary>
    /// Unique identifier for the Relay.
    /// </summary>
    [JsonPropertyName("id")]
    [XmlElement("id")]
    public required string Id { get; init; }

    /// <summary>
    /// Possible values: CLOSED = 0 OPEN = 1.
    /// </summary>
    [JsonPropertyName("state")]
    [XmlElement("state")]
    public OperationState? OperationState { get; init; }

    /// <summary>
    /// Initializes a new instance of the <see cref="Relay"/> class.
    /// </summary>
    /// <param name="id">Unique identifier for the Relay.</param>
    /// <param name="operationState">Possible values: CLOSED = 0 OPEN = 1.</param>
    [SetsRequiredMembers]
    public Relay(string id, OperationState? operationState = null)
    {
        // Id is required and non-nullable; only the state may be left null.
        Id = id;
        OperationState = operationState;
    }

    /// <summary>
    /// Initializes a new instance from a <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="json"><see cref="JsonElement"/>.</param>
    [SetsRequiredMembers]
    internal Relay(JsonElement json)
    {
        // Unlike Fan, the id is read with the non-Try reader, so a Relay cannot be built from JSON
        // through the Try path when its id is absent; only the state is optional.
        Id = json.GetString("id");
        OperationState = OperationStateJsonSerializer.TryGetOperationState(json, "state");
    }

    /// <summary>
    /// Initializes a new instance from a <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="xmlElement"><see cref="XmlElement"/>.</param>
    /// <param name="defaultPrefix">The prefix for the XML elements.</param>
    /// <param name="nsmgr">The XML name space manager.</param>
    [SetsRequiredMembers]
    internal Relay(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {

        Id = xmlElement.GetStringFromElement($"id", defaultPrefix, nsmgr);
        // The state lookup uses defaultPrefix like the id lookup, so both resolve in the same
        // namespace.
        OperationState = OperationStateXmlSerializer.TryGetOperationStateFromElement(xmlElement, $"state", defaultPrefix, nsmgr);
    }

    /// <inheritdoc />
    public void ToJson(Utf8JsonWriter writer)
    {
        // Id is written with the plain writer because it is never null; the state uses the Safe
        // writer since it may be null.
        writer.WriteString("id", Id);
        // State is written through a string-enum writer under the key "state", matching the key
        // the JSON constructor reads.
        writer.SafeWriteStringEnum("state", OperationState);
    }

    /// <inheritdoc/>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "Relay", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return new ValueTask();
    }

    /// <inheritdoc/>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteStringToElementAsync($"id", null, null, Id).ConfigureAwait(false);
        await writer.SafeWriteStringEnumToElementAsync($"state", null, null, OperationState).ConfigureAwait(false);
    }
}
