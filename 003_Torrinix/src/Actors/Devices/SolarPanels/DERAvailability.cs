/*
 * Holds one IEEE 2030.5 DERAvailability reading as an immutable record and converts it to and from
 * JSON and XML. Values enter through the public constructor or through the internal JsonElement
 * and XmlElement constructors, which DERAvailabilityJsonSerializer and
 * DERAvailabilityXmlSerializer reach through extension methods. Values leave through ToJson and
 * ToXmlAsync. Both formats use the same seven camelCase names. ReadingTime is the only value that
 * is not nullable, so it alone is read and written with the plain Get and Write calls instead of
 * the Try and Safe ones.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.SolarPanels;

/// <summary>
/// The XmlType attribute puts the type in the 2030.5 namespace for XmlSerializer, the same
/// namespace that ToXmlAsync writes by hand.
/// </summary>
[XmlType(TypeName = "DERAvailability", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record DERAvailability : IDERAvailability, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// Only readingTime is required and every other value defaults to null, so new
    /// DERAvailability(t) gives a reading with all optional values absent.
    /// </summary>
    public DERAvailability(long readingTime, uint? availabilityDuration = default, uint? maxChargeDuration = default, ushort? reserveChargePercent = default, ushort? reservePercent = default, double? statVarAvail = default, double? statWAvail = default)
    {
        AvailabilityDuration = availabilityDuration;
        MaxChargeDuration = maxChargeDuration;
        ReadingTime = readingTime;
        ReserveChargePercent = reserveChargePercent;
        ReservePercent = reservePercent;
        StatVarAvail = statVarAvail;
        StatWAvail = statWAvail;
    }

    /// <summary>
    /// Reads each value by its JSON property name; readingTime uses GetInt64 rather than a Try call
    /// because its property cannot hold null.
    /// </summary>
    internal DERAvailability(JsonElement json)
    {
        AvailabilityDuration = json.TryGetUInt32("availabilityDuration");
        MaxChargeDuration = json.TryGetUInt32("maxChargeDuration");
        ReadingTime = json.GetInt64("readingTime");
        ReserveChargePercent = json.TryGetUInt16("reserveChargePercent");
        ReservePercent = json.TryGetUInt16("reservePercent");
        StatVarAvail = json.TryGetDouble("statVarAvail");
        StatWAvail = json.TryGetDouble("statWAvail");
    }

    /// <summary>
    /// Reads each value from a child element; DERAvailabilityXmlSerializer supplies "ns" and a
    /// manager for the 2030.5 namespace as defaultPrefix and nsmgr when the caller gives none.
    /// </summary>
    internal DERAvailability(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        AvailabilityDuration = xmlElement.TryGetUInt32FromElement("availabilityDuration", defaultPrefix, nsmgr);
        MaxChargeDuration = xmlElement.TryGetUInt32FromElement("maxChargeDuration", defaultPrefix, nsmgr);
        ReadingTime = xmlElement.GetInt64FromElement("readingTime", defaultPrefix, nsmgr);
        ReserveChargePercent = xmlElement.TryGetUInt16FromElement("reserveChargePercent", defaultPrefix, nsmgr);
        ReservePercent = xmlElement.TryGetUInt16FromElement("reservePercent", defaultPrefix, nsmgr);
        StatVarAvail = xmlElement.TryGetDoubleFromElement("statVarAvail", defaultPrefix, nsmgr);
        StatWAvail = xmlElement.TryGetDoubleFromElement("statWAvail", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes only the properties and not the enclosing braces, so the caller must open and close
    /// the JSON object around this call.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteUInt32("availabilityDuration", AvailabilityDuration);
        writer.SafeWriteUInt32("maxChargeDuration", MaxChargeDuration);
        writer.WriteInt64("readingTime", ReadingTime);
        writer.SafeWriteUInt16("reserveChargePercent", ReserveChargePercent);
        writer.SafeWriteUInt16("reservePercent", ReservePercent);
        writer.SafeWriteDouble("statVarAvail", StatVarAvail);
        writer.SafeWriteDouble("statWAvail", StatWAvail);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The attribute step must come directly after the start element, because XmlWriter accepts
        // attributes only before any child content is written.
        await writer.WriteStartElementAsync(null, nameof(DERAvailability), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// DERAvailability has no XML attributes, so this returns an already completed ValueTask and
    /// writes nothing.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return new ValueTask();
    }

    /// <summary>
    /// Writes the child elements only; ToXmlAsync writes the surrounding element, so a caller that
    /// uses this method directly must write that element itself.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteUInt32ToElementAsync("availabilityDuration", null, null, AvailabilityDuration).ConfigureAwait(false);
        await writer.SafeWriteUInt32ToElementAsync("maxChargeDuration", null, null, MaxChargeDuration).ConfigureAwait(false);
        await writer.WriteInt64ToElementAsync("readingTime", null, null, ReadingTime).ConfigureAwait(false);
        await writer.SafeWriteUInt16ToElementAsync("reserveChargePercent", null, null, ReserveChargePercent).ConfigureAwait(false);
        await writer.SafeWriteUInt16ToElementAsync("reservePercent", null, null, ReservePercent).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("statVarAvail", null, null, StatVarAvail).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("statWAvail", null, null, StatWAvail).ConfigureAwait(false);
    }

    [JsonPropertyName("availabilityDuration")]
    [XmlElement("availabilityDuration")]
    public uint? AvailabilityDuration { get; init; }

    [JsonPropertyName("maxChargeDuration")]
    [XmlElement("maxChargeDuration")]
    public uint? MaxChargeDuration { get; init; }

    [JsonPropertyName("readingTime")]
    [XmlElement("readingTime")]
    public long ReadingTime { get; init; }

    [JsonPropertyName("reserveChargePercent")]
    [XmlElement("reserveChargePercent")]
    public ushort? ReserveChargePercent { get; init; }

    [JsonPropertyName("reservePercent")]
    [XmlElement("reservePercent")]
    public ushort? ReservePercent { get; init; }

    [JsonPropertyName("statVarAvail")]
    [XmlElement("statVarAvail")]
    public double? StatVarAvail { get; init; }

    [JsonPropertyName("statWAvail")]
    [XmlElement("statWAvail")]
    public double? StatWAvail { get; init; }
}
