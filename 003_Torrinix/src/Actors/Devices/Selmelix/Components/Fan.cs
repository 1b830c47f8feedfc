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
/// Represents an IEEE 2030.5 Fan resource.
/// </summary>
/// <param name="Id">Unique identifier for the fan</param>
/// <param name="Rpm">RPMs of the fan from a manufacturer test condition</param>
/// <param name="Tach">The RPMs read from the tachometer of the fan controller</param>
[XmlType(TypeName = "Fan", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record Fan : IFan
{
    /// <summary>
    /// Unique identifier for the fan
    /// </summary>
    [JsonPropertyName("id")]
    [XmlElement("id")]
    public required string? Id { get; init; }

    /// <summary>
    /// RPMs of the fan from a manufacturer test condition
    /// </summary>
    [JsonPropertyName("rpm")]
    [XmlElement("rpm")]
    public required double? Rpm { get; init; }

    /// <summary>
    /// The RPMs read from the tachometer of the fan controller
    /// </summary>
    [JsonPropertyName("tach")]
    [XmlElement("tach")]
    public required double? Tach { get; init; }

    /// <summary>
    /// Initializes a new instance of the <see cref="Fan"/> class.
    /// </summary>
    /// <param name="id">Unique identifier for the fan</param>
    /// <param name="rpm">RPMs of the fan from a manufacturer test condition</param>
    /// <param name="tach">The RPMs read from the tachometer of the fan controller</param>
    [SetsRequiredMembers]
    public Fan(string? id = null, double? rpm = null, double? tach = null)
    {
        // All three values may be null; the parameterless form builds a Fan with no id and no
        // readings, which SetsRequiredMembers allows despite the required modifiers.
        Id = id;
        Rpm = rpm;
        Tach = tach;
    }

    /// <summary>
    /// Initializes a new instance from a <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="json"><see cref="JsonElement"/>.</param>
    [SetsRequiredMembers]
    internal Fan(JsonElement json)
    {
        // Every field uses a Try reader, so a JSON object missing any key still yields a Fan with
        // that field null rather than failing.
        Id = json.TryGetString("id");
        Rpm = json.TryGetDouble("rpm");
        Tach = json.TryGetDouble("tach");
    }

    /// <summary>
    /// Initializes a new instance from a <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="xmlElement"><see cref="XmlElement"/>.</param>
    /// <param name="defaultPrefix">The prefix for the XML elements.</param>
    /// <param name="nsmgr">The XML name space manager.</param>
    [SetsRequiredMembers]
    internal Fan(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {

        // Child names are resolved through defaultPrefix and nsmgr, so the caller's prefix must be
        // mapped in the manager or the lookups find nothing.
        Id = xmlElement.TryGetStringFromElement($"id", defaultPrefix, nsmgr);
        Rpm = xmlElement.TryGetDoubleFromElement($"rpm", defaultPrefix, nsmgr);
        Tach = xmlElement.TryGetDoubleFromElement($"tach", defaultPrefix, nsmgr);
    }

    /// <inheritdoc />
    public void ToJson(Utf8JsonWriter writer)
    {
        // The Safe writers take nullable values, so a Fan with null fields can still be written.
        writer.SafeWriteString("id", Id);
        writer.SafeWriteDouble("rpm", Rpm);
        writer.SafeWriteDouble("tach", Tach);
    }

    /// <inheritdoc/>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The start element carries the namespace URI, while child elements below are written with
        // a null namespace and inherit it as the default.
        await writer.WriteStartElementAsync(null, "Fan", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // Fan has no XML attributes; returning a completed ValueTask keeps the shared write
        // sequence without allocating.
        return new ValueTask();
    }

    /// <inheritdoc/>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Element order id, rpm, tach follows the property order; readers that expect sequence
        // should see the same order.
        await writer.SafeWriteStringToElementAsync($"id", null, null, Id).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync($"rpm", null, null, Rpm).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync($"tach", null, null, Tach).ConfigureAwait(false);
    }
}
