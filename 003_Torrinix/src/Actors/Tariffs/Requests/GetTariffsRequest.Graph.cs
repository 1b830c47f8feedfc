using System;
using System.Collections.Immutable;
using System.Linq;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Tariffs.Requests;

/// <summary>
/// Provides the attributes necessary to serialize this C# type to a Json stream
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GetTariffsRequest")]
public sealed record GetTariffsRequest : IGetTariffsRequest
{
    /// <summary>
    /// Both names are optional. Null means that criterion was not supplied, and the serializers
    /// below handle a null name like any other value.
    /// </summary>
    public GetTariffsRequest(string? tariffName = default, string? utilityName = default)
    {
        this.TariffName = tariffName;
        this.UtilityName = utilityName;
    }

    /// <summary>
    /// Initializes an instance of type <see cref="GetTariffsRequest"/> from a JSON stream.
    /// </summary>
    /// <param name="json">The JSON stream to use to initialize the underlying instance of <see cref="GetTariffsRequest"/></param>
    internal GetTariffsRequest(System.Text.Json.JsonElement json)
    {
        // The JSON keys here must match the ones written by ToJson and the XmlElement names. A key
        // that is missing from the input leaves the property as whatever TryGetString returns,
        // rather than failing.
        this.TariffName = json.TryGetString("tariffName");
        this.UtilityName = json.TryGetString("utilityName");
    }

    /// <summary>
    /// Initializes an instance of type <see cref="GetTariffsRequest"/> from an XML document
    /// that uses the default namespace of urn:ieee:std:2030.5:ns
    /// </summary>
    /// <param name="xmlElement">The XML element that contains data to use to initialize the top-level properties of <see cref="GetTariffsRequest"/></param>
    /// <param name="defaultPrefix">The prefix to use if none is specified as part of the element's field name</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> object to use as a lookup table to resolve full namespace names</param>
    internal GetTariffsRequest(XmlElement xmlElement,
                                              string defaultPrefix,
                                              XmlNamespaceManager nsmgr)
    {
        // The element names are the same as the JSON keys, so both formats describe the same two
        // fields.
        this.TariffName = xmlElement.TryGetStringFromElement("tariffName", defaultPrefix: defaultPrefix, nsmgr);
        this.UtilityName = xmlElement.TryGetStringFromElement("utilityName", defaultPrefix: defaultPrefix, nsmgr);
    }

    #region IJsonSerialize
    /// <inheritdoc/>
    public void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        // The order of the two fields matches the XML element order. Nothing in this record
        // depends on that order when reading.
        writer.SafeWriteString("tariffName", this.TariffName);
        writer.SafeWriteString("utilityName", this.UtilityName);
    }
    #endregion

    #region IXmlSerialize
    /// <inheritdoc/>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace must match the XmlType attribute, so the output can be
        // read back under the same name.
        await writer.WriteStartElementAsync(null, "GetTariffsRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // This record writes no attributes, but the call is kept in its place so the
        // attribute-then-element order holds if an attribute is ever added.
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => default;

    /// <inheritdoc/>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // These element names must match the ones the XML constructor reads, or the values are
        // lost on a round trip.
        await writer.SafeWriteStringToElementAsync("tariffName", null, null, this.TariffName).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("utilityName", null, null, this.UtilityName).ConfigureAwait(false);
    }
    #endregion

    /// <inheritdoc/>
    [JsonPropertyName("tariffName")]
    [XmlElement("tariffName")]
    public string? TariffName { get; init; }

    /// <inheritdoc/>
    [JsonPropertyName("utilityName")]
    [XmlElement("utilityName")]
    public string? UtilityName { get; init; }
}
