using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;
using Microsoft.Extensions.Logging;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// SELMELIX telemetry message.
/// </summary>
[XmlType("SelmelixDeviceTelemetry", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixDeviceTelemetry : DeviceTelemetry, ISelmelixDeviceTelemetry
{
    #region Contracts
    /// <inheritdoc cref="EqualityContract" />
    protected override Type EqualityContract => typeof(SelmelixDeviceTelemetry);

    #endregion

    /// <summary>
    /// SELMELIX telemetry message.
    /// </summary>
    /// <param name="data">Data</param>
    /// <param name="deviceId">Device UUID</param>
    /// <param name="id">Identifier</param>
    /// <param name="unixTimeMilliseconds">Time stamp for the telemetry data in UNIX time in milliseconds.</param>
    public SelmelixDeviceTelemetry(ITelemetryData data, Guid deviceId, Guid id, long unixTimeMilliseconds) : base(deviceId, id, unixTimeMilliseconds)
    {
        Data = data;
    }

    /// <summary>
    /// Deserializing a given UTF8 text as <see cref="SelmelixDeviceTelemetry"/> object.
    /// </summary>
    /// <param name="json"></param>
    internal SelmelixDeviceTelemetry(JsonElement json) : base(json)
    {
        // The base constructor has already read the common fields from the same element; only
        // "data" is read here.
        Data = json.GetTelemetryData("data");
    }

    /// <summary>
    /// Deserializing an instance SelmelixDeviceTelemetry and sets its properties from an XML element.
    /// </summary>
    internal SelmelixDeviceTelemetry(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        // Like "status" in the response, "data" is looked up with an empty prefix, so
        // defaultPrefix goes no further than the base constructor.
        Data = xmlElement.GetTelemetryDataFromElement("data", "", nsmgr);
    }

    /// <summary>
    /// Writing the JSON for an object
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Base fields are written first, and "data" is added to the same JSON object; the caller
        // opens and closes that object.
        base.ToJson(writer);
        writer.WriteObject("data", Data);
    }

    /// <summary>
    /// Writing the XML for an object
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "SelmelixDeviceTelemetry", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // Only elements are written here. The attribute step falls through to the base
        // implementation inherited by this record.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Writing the XML elements for an object
    /// </summary>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Base elements must come before "data" so the element order matches what the XML readers
        // expect.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteObjectToElementAsync("data", null, null, Data).ConfigureAwait(false);
    }

    /// <summary>
    /// Telemetry data
    /// </summary>
    [JsonPropertyName("data")]
    [XmlElement("data")]
    public ITelemetryData Data { get; init; }

    /// <summary>
    /// Type of the telemetry
    /// </summary>
    [JsonPropertyName("t")]
    [XmlElement("t")]
    public override DeviceTelemetryType TelemetryType => DeviceTelemetryType.Complete;

    /// <summary>
    /// Timestamp in UNIX epoch milliseconds
    /// </summary>
    [JsonPropertyName("ts")]
    [XmlElement("ts")]
    public long Timestamp { get; init; }

    #region Equality members

    /// <inheritdoc />
    public override string ToString()
    {
        StringBuilder builder = new();
        builder.Append("SelmelixDeviceTelemetry");
        builder.Append(" { ");
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        // The separator is added only when the base printed something, so the output never starts
        // with a stray comma.
        if (base.PrintMembers(builder))
            builder.Append(", ");
        builder.Append("Data = ");
        builder.Append(this.Data);
        builder.Append(", Timestamp = ");
        builder.Append(this.Timestamp.ToString());
        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // Each field is folded in with the same multiplier on top of the base hash, so the field
        // order affects the result.
        return (((base.GetHashCode() * -1521134295 + EqualityComparer<ITelemetryData>.Default.GetHashCode(Data)) * -1521134295 + EqualityComparer<long>.Default.GetHashCode(Timestamp)));
    }

    /// <inheritdoc/>
    public bool Equals(SelmelixDeviceTelemetry? other)
    {
        // base.Equals is checked first, so a null other or a different EqualityContract fails
        // before other.Data is read.
        return (object)this == other || (base.Equals(other) && EqualityComparer<ITelemetryData>.Default.Equals(Data, other.Data) && EqualityComparer<long>.Default.Equals(Timestamp, other.Timestamp));
    }

    /// <summary>
    /// Copy Constructor
    /// </summary>
    private SelmelixDeviceTelemetry(SelmelixDeviceTelemetry original) : base(original)
    {
        // Data is copied by reference, so a copy shares the same ITelemetryData instance.
        this.Data = original.Data;
        // Timestamp is only set by init or by this copy; neither the JSON nor the XML constructor
        // assigns it, and neither writer emits it.
        this.Timestamp = original.Timestamp;
    }
    #endregion
}
