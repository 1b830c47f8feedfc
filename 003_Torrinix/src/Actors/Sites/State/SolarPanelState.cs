/*
 * Holds one solar panel's production figures and identifier as an immutable record and moves them
 * to and from JSON and XML. Values come in three ways: through the public constructor, through the
 * internal JsonElement constructor reached via SolarPanelStateJsonSerializer, or through the
 * internal XmlElement constructor reached via SolarPanelStateXmlSerializer. ToJson and
 * WriteXmlElementsAsync write the same seven names the readers look up, so output from either
 * format reads back through the matching constructor.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using Torrinix.Graph;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Sites.State;

/// <summary>
/// Every property is init-only, so an instance cannot change after construction. As a record, two
/// instances compare equal when all seven property values match. The XmlType name and namespace
/// match the element that ToXmlAsync writes.
/// </summary>
[XmlType("SolarPanelState", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SolarPanelState : ISolarPanelState, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// Each property's name appears in its JsonPropertyName and XmlElement attributes and in the
    /// string literals of both readers and both writers, so renaming one means changing every copy.
    /// </summary>
    [JsonPropertyName("annualKilowattHourProduction")]
    [XmlElement("annualKilowattHourProduction")]
    public double AnnualKilowattHourProduction { get; init; }

    [JsonPropertyName("currentKilowattHourProduction")]
    [XmlElement("currentKilowattHourProduction")]
    public double CurrentKilowattHourProduction { get; init; }

    [JsonPropertyName("currentKilowattProduction")]
    [XmlElement("currentKilowattProduction")]
    public double CurrentKilowattProduction { get; init; }

    [JsonPropertyName("dailyKilowattPeakPowerProduction")]
    [XmlElement("dailyKilowattPeakPowerProduction")]
    public double DailyKilowattPeakPowerProduction { get; init; }

    [JsonPropertyName("hourlyKilowattHourProduction")]
    [XmlElement("hourlyKilowattHourProduction")]
    public double HourlyKilowattHourProduction { get; init; }

    [JsonPropertyName("monthlyKilowattHourProduction")]
    [XmlElement("monthlyKilowattHourProduction")]
    public double MonthlyKilowattHourProduction { get; init; }

    [JsonPropertyName("solarPanelId")]
    [XmlElement("solarPanelId")]
    public Guid SolarPanelId { get; init; }

    /// <summary>
    /// Parameters follow the alphabetical order of the property names and end with the identifier.
    /// No value is range-checked, so negative or NaN figures are stored as given.
    /// </summary>
    public SolarPanelState(double annualKilowattHourProduction, double currentKilowattHourProduction, double currentKilowattProduction, double dailyKilowattPeakPowerProduction, double hourlyKilowattHourProduction, double monthlyKilowattHourProduction, Guid solarPanelId)
    {
        AnnualKilowattHourProduction = annualKilowattHourProduction;
        CurrentKilowattHourProduction = currentKilowattHourProduction;
        CurrentKilowattProduction = currentKilowattProduction;
        DailyKilowattPeakPowerProduction = dailyKilowattPeakPowerProduction;
        HourlyKilowattHourProduction = hourlyKilowattHourProduction;
        MonthlyKilowattHourProduction = monthlyKilowattHourProduction;
        SolarPanelId = solarPanelId;
    }

    /// <summary>
    /// Reads each property by name from a JSON object. What happens on a missing or non-numeric
    /// member is decided by the GetDouble and GetGuid helpers.
    /// </summary>
    internal SolarPanelState(JsonElement json)
    {
        AnnualKilowattHourProduction = json.GetDouble("annualKilowattHourProduction");
        CurrentKilowattHourProduction = json.GetDouble("currentKilowattHourProduction");
        CurrentKilowattProduction = json.GetDouble("currentKilowattProduction");
        DailyKilowattPeakPowerProduction = json.GetDouble("dailyKilowattPeakPowerProduction");
        HourlyKilowattHourProduction = json.GetDouble("hourlyKilowattHourProduction");
        MonthlyKilowattHourProduction = json.GetDouble("monthlyKilowattHourProduction");
        SolarPanelId = json.GetGuid("solarPanelId");
    }

    /// <summary>
    /// Reads each value from a child of xmlElement. defaultPrefix and nsmgr are passed through for
    /// the name lookups, and SolarPanelStateXmlSerializer supplies "ns" and a 2030.5 namespace
    /// manager when its caller passes none.
    /// </summary>
    internal SolarPanelState(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        AnnualKilowattHourProduction = xmlElement.GetDoubleFromElement("annualKilowattHourProduction", defaultPrefix, nsmgr);
        CurrentKilowattHourProduction = xmlElement.GetDoubleFromElement("currentKilowattHourProduction", defaultPrefix, nsmgr);
        CurrentKilowattProduction = xmlElement.GetDoubleFromElement("currentKilowattProduction", defaultPrefix, nsmgr);
        DailyKilowattPeakPowerProduction = xmlElement.GetDoubleFromElement("dailyKilowattPeakPowerProduction", defaultPrefix, nsmgr);
        HourlyKilowattHourProduction = xmlElement.GetDoubleFromElement("hourlyKilowattHourProduction", defaultPrefix, nsmgr);
        MonthlyKilowattHourProduction = xmlElement.GetDoubleFromElement("monthlyKilowattHourProduction", defaultPrefix, nsmgr);
        SolarPanelId = xmlElement.GetGuidFromElement("solarPanelId", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes only the seven name/value pairs, with no start or end object, so the caller must open
    /// the enclosing JSON object before this call and close it afterwards.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteDouble("annualKilowattHourProduction", AnnualKilowattHourProduction);
        writer.WriteDouble("currentKilowattHourProduction", CurrentKilowattHourProduction);
        writer.WriteDouble("currentKilowattProduction", CurrentKilowattProduction);
        writer.WriteDouble("dailyKilowattPeakPowerProduction", DailyKilowattPeakPowerProduction);
        writer.WriteDouble("hourlyKilowattHourProduction", HourlyKilowattHourProduction);
        writer.WriteDouble("monthlyKilowattHourProduction", MonthlyKilowattHourProduction);
        writer.WriteGuid("solarPanelId", SolarPanelId);
    }

    /// <summary>
    /// Attributes must follow the start tag and precede any child element, which is why
    /// WriteXmlAttributesAsync runs before WriteXmlElementsAsync.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(default, "SolarPanelState", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    /// <summary>
    /// No property is mapped to an attribute, so this returns an already-completed ValueTask
    /// without touching writer.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default;
    }
    /// <summary>
    /// Writes one child per property, in the same order as ToJson, without an enclosing element.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteDoubleToElementAsync("annualKilowattHourProduction", null, null, AnnualKilowattHourProduction).ConfigureAwait(false);
        await writer.WriteDoubleToElementAsync("currentKilowattHourProduction", null, null, CurrentKilowattHourProduction).ConfigureAwait(false);
        await writer.WriteDoubleToElementAsync("currentKilowattProduction", null, null, CurrentKilowattProduction).ConfigureAwait(false);
        await writer.WriteDoubleToElementAsync("dailyKilowattPeakPowerProduction", null, null, DailyKilowattPeakPowerProduction).ConfigureAwait(false);
        await writer.WriteDoubleToElementAsync("hourlyKilowattHourProduction", null, null, HourlyKilowattHourProduction).ConfigureAwait(false);
        await writer.WriteDoubleToElementAsync("monthlyKilowattHourProduction", null, null, MonthlyKilowattHourProduction).ConfigureAwait(false);
        await writer.WriteGuidToElementAsync("solarPanelId", null, null, SolarPanelId).ConfigureAwait(false);
    }
}
