/*
 * Holds one interval of energy readings: a start and end value as longs, plus optional doubles for
 * CO2 and energy savings and for in and out flows of ESS, EV AC, EV DC, grid, home and PV. It can
 * be built from arguments, from a JSON object, or from an XML element, and written back out as
 * JSON or XML. The readers and writers use the same camelCase names, so each reader accepts what
 * the matching writer produces. ToXmlAsync opens the wrapper element, calls
 * WriteXmlAttributesAsync and then WriteXmlElementsAsync, and closes the element, so a derived
 * record can override either step on its own.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// The type name and namespace here repeat the literals that ToXmlAsync writes, so a change to one
/// must be made to the other.
/// </summary>
[XmlType("EnergyProductionDataPoint", Namespace = "urn:ieee:std:2030.5:ns")]
public record EnergyProductionDataPoint : IEnergyProductionDataPoint, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// endDate comes before startDate, the reverse of the property order, so positional calls that
    /// assume start-then-end will swap the interval. Every reading left out stays null.
    /// </summary>
    public EnergyProductionDataPoint(long endDate, long startDate, double? cO2Saving = default, double? energySaving = default, double? essIn = default, double? essOut = default, double? evAcIn = default, double? evAcOut = default, double? evDcIn = default, double? evDcOut = default, double? gridIn = default, double? gridOut = default, double? homeIn = default, double? homeOut = default, double? pvIn = default, double? pvOut = default)
    {
        CO2Saving = cO2Saving;
        EndDate = endDate;
        EnergySaving = energySaving;
        EssIn = essIn;
        EssOut = essOut;
        EvAcIn = evAcIn;
        EvAcOut = evAcOut;
        EvDcIn = evDcIn;
        EvDcOut = evDcOut;
        GridIn = gridIn;
        GridOut = gridOut;
        HomeIn = homeIn;
        HomeOut = homeOut;
        PvIn = pvIn;
        PvOut = pvOut;
        StartDate = startDate;
    }

    /// <summary>
    /// The two dates use the non-Try Int64 helper, while every reading uses TryGetDouble and so may
    /// come back null. The property names must match the exact casing that ToJson writes, for
    /// example "cO2Saving" rather than "co2Saving".
    /// </summary>
    internal EnergyProductionDataPoint(JsonElement json)
    {
        CO2Saving = json.TryGetDouble("cO2Saving");
        EndDate = json.GetInt64("endDate");
        EnergySaving = json.TryGetDouble("energySaving");
        EssIn = json.TryGetDouble("essIn");
        EssOut = json.TryGetDouble("essOut");
        EvAcIn = json.TryGetDouble("evAcIn");
        EvAcOut = json.TryGetDouble("evAcOut");
        EvDcIn = json.TryGetDouble("evDcIn");
        EvDcOut = json.TryGetDouble("evDcOut");
        GridIn = json.TryGetDouble("gridIn");
        GridOut = json.TryGetDouble("gridOut");
        HomeIn = json.TryGetDouble("homeIn");
        HomeOut = json.TryGetDouble("homeOut");
        PvIn = json.TryGetDouble("pvIn");
        PvOut = json.TryGetDouble("pvOut");
        StartDate = json.GetInt64("startDate");
    }

    /// <summary>
    /// This mirrors the JSON constructor. The child elements are looked up by the same local names
    /// that WriteXmlElementsAsync emits, with defaultPrefix and nsmgr passed to each helper.
    /// </summary>
    internal EnergyProductionDataPoint(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        CO2Saving = xmlElement.TryGetDoubleFromElement("cO2Saving", defaultPrefix, nsmgr);
        EndDate = xmlElement.GetInt64FromElement("endDate", defaultPrefix, nsmgr);
        EnergySaving = xmlElement.TryGetDoubleFromElement("energySaving", defaultPrefix, nsmgr);
        EssIn = xmlElement.TryGetDoubleFromElement("essIn", defaultPrefix, nsmgr);
        EssOut = xmlElement.TryGetDoubleFromElement("essOut", defaultPrefix, nsmgr);
        EvAcIn = xmlElement.TryGetDoubleFromElement("evAcIn", defaultPrefix, nsmgr);
        EvAcOut = xmlElement.TryGetDoubleFromElement("evAcOut", defaultPrefix, nsmgr);
        EvDcIn = xmlElement.TryGetDoubleFromElement("evDcIn", defaultPrefix, nsmgr);
        EvDcOut = xmlElement.TryGetDoubleFromElement("evDcOut", defaultPrefix, nsmgr);
        GridIn = xmlElement.TryGetDoubleFromElement("gridIn", defaultPrefix, nsmgr);
        GridOut = xmlElement.TryGetDoubleFromElement("gridOut", defaultPrefix, nsmgr);
        HomeIn = xmlElement.TryGetDoubleFromElement("homeIn", defaultPrefix, nsmgr);
        HomeOut = xmlElement.TryGetDoubleFromElement("homeOut", defaultPrefix, nsmgr);
        PvIn = xmlElement.TryGetDoubleFromElement("pvIn", defaultPrefix, nsmgr);
        PvOut = xmlElement.TryGetDoubleFromElement("pvOut", defaultPrefix, nsmgr);
        StartDate = xmlElement.GetInt64FromElement("startDate", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Only properties are written here, with no WriteStartObject or WriteEndObject, so the caller
    /// must open and close the enclosing JSON object. Nullable readings go through SafeWriteDouble,
    /// while the two dates are always written with WriteInt64.
    /// </summary>
    public virtual void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteDouble("cO2Saving", CO2Saving);
        writer.WriteInt64("endDate", EndDate);
        writer.SafeWriteDouble("energySaving", EnergySaving);
        writer.SafeWriteDouble("essIn", EssIn);
        writer.SafeWriteDouble("essOut", EssOut);
        writer.SafeWriteDouble("evAcIn", EvAcIn);
        writer.SafeWriteDouble("evAcOut", EvAcOut);
        writer.SafeWriteDouble("evDcIn", EvDcIn);
        writer.SafeWriteDouble("evDcOut", EvDcOut);
        writer.SafeWriteDouble("gridIn", GridIn);
        writer.SafeWriteDouble("gridOut", GridOut);
        writer.SafeWriteDouble("homeIn", HomeIn);
        writer.SafeWriteDouble("homeOut", HomeOut);
        writer.SafeWriteDouble("pvIn", PvIn);
        writer.SafeWriteDouble("pvOut", PvOut);
        writer.WriteInt64("startDate", StartDate);
    }

    public virtual async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // With a null prefix, XmlWriter maps the element to the 2030.5 namespace itself, either as
        // the default namespace or through a prefix that is already in scope.
        await writer.WriteStartElementAsync(null, "EnergyProductionDataPoint", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// This returns an already-completed ValueTask and writes no attributes. It is an override
    /// point that runs after the start tag and before any child element.
    /// </summary>
    public virtual ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default;
    }

    /// <summary>
    /// The elements follow the same order as the JSON writer, alphabetical with startDate last.
    /// Changing that order changes the XML output that any schema-ordered consumer sees.
    /// </summary>
    public virtual async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteDoubleToElementAsync("cO2Saving", null, null, CO2Saving).ConfigureAwait(false);
        await writer.WriteInt64ToElementAsync("endDate", null, null, EndDate).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("energySaving", null, null, EnergySaving)
            .ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("essIn", null, null, EssIn).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("essOut", null, null, EssOut).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("evAcIn", null, null, EvAcIn).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("evAcOut", null, null, EvAcOut).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("evDcIn", null, null, EvDcIn).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("evDcOut", null, null, EvDcOut).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("gridIn", null, null, GridIn).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("gridOut", null, null, GridOut).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("homeIn", null, null, HomeIn).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("homeOut", null, null, HomeOut).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("pvIn", null, null, PvIn).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("pvOut", null, null, PvOut).ConfigureAwait(false);
        await writer.WriteInt64ToElementAsync("startDate", null, null, StartDate).ConfigureAwait(false);
    }

    /// <summary>
    /// These attributes serve JsonSerializer and XmlSerializer, which are separate from the
    /// hand-written methods above. Each name must match the literal used in ToJson, in
    /// WriteXmlElementsAsync and in both constructors.
    /// </summary>
    [JsonPropertyName("cO2Saving"), XmlElement("cO2Saving")]
    public double? CO2Saving { get; init; }

    /// <summary>
    /// EndDate is not nullable, so an object initializer that leaves it out produces 0.
    /// </summary>
    [JsonPropertyName("endDate"), XmlElement("endDate")]
    public long EndDate { get; init; }

    [JsonPropertyName("energySaving"), XmlElement("energySaving")]
    public double? EnergySaving { get; init; }

    [JsonPropertyName("essIn"), XmlElement("essIn")]
    public double? EssIn { get; init; }

    [JsonPropertyName("essOut"), XmlElement("essOut")]
    public double? EssOut { get; init; }

    [JsonPropertyName("evAcIn"), XmlElement("evAcIn")]
    public double? EvAcIn { get; init; }

    [JsonPropertyName("evAcOut"), XmlElement("evAcOut")]
    public double? EvAcOut { get; init; }

    [JsonPropertyName("evDcIn"), XmlElement("evDcIn")]
    public double? EvDcIn { get; init; }

    [JsonPropertyName("evDcOut"), XmlElement("evDcOut")]
    public double? EvDcOut { get; init; }

    /// <summary>
    /// GridIn and GridOut, like the other In/Out pairs, are stored independently. Nothing here
    /// checks them against each other or computes a net value from them.
    /// </summary>
    [JsonPropertyName("gridIn"), XmlElement("gridIn")]
    public double? GridIn { get; init; }

    [JsonPropertyName("gridOut"), XmlElement("gridOut")]
    public double? GridOut { get; init; }

    [JsonPropertyName("homeIn"), XmlElement("homeIn")]
    public double? HomeIn { get; init; }

    [JsonPropertyName("homeOut"), XmlElement("homeOut")]
    public double? HomeOut { get; init; }

    [JsonPropertyName("pvIn"), XmlElement("pvIn")]
    public double? PvIn { get; init; }

    [JsonPropertyName("pvOut"), XmlElement("pvOut")]
    public double? PvOut { get; init; }

    /// <summary>
    /// StartDate is non-nullable like EndDate and is written last in both formats. Nothing here
    /// checks that it is not after EndDate.
    /// </summary>
    [JsonPropertyName("startDate"), XmlElement("startDate")]
    public long StartDate { get; init; }
}
