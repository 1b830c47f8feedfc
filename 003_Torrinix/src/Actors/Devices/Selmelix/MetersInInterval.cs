/*
 * Immutable record of one interval's energy readings per source, plus optional CO2 and energy
 * savings. It is built from arguments, a JsonElement or an XmlElement, and written back out as
 * JSON or as XML in the 2030.5 namespace. Every reader and writer uses the same short keys, so
 * Battery travels as ess and PhotoVoltaic as pv in both formats. Grid and Interval are the
 * required members: they are read with Get helpers and written with the plain writers. Every other
 * member goes through Try readers and Safe writers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "MetersInInterval")]
public sealed record MetersInInterval : IMetersInInterval
{
    /// <summary>
    /// Only grid and interval must be given; every other member defaults to null when left out.
    /// </summary>
    public MetersInInterval(
        IEnergyReadingsType grid,
        int interval,
        IEnergyReadingsType? battery = null,
        double? co2Saving = null,
        double? energySaving = null,
        IEnergyReadingsType? eVAC = null,
        IEnergyReadingsType? eVDC = null,
        IEnergyReadingsType? home = null,
        IEnergyReadingsType? photoVoltaic = null)
    {
        Co2Saving = co2Saving;
        EnergySaving = energySaving;
        Battery = battery;
        EVAC = eVAC;
        EVDC = eVDC;
        Grid = grid;
        Home = home;
        Interval = interval;
        PhotoVoltaic = photoVoltaic;
    }

    /// <summary>
    /// Reads the same keys that ToJson writes, looking each one up by name, so the order here need
    /// not match the writer's order.
    /// </summary>
    internal MetersInInterval(JsonElement json)
    {
        Battery = json.TryGetEnergyReadingsType("ess");
        Co2Saving = json.TryGetDouble("co2saving");
        EnergySaving = json.TryGetDouble("esaving");
        EVAC = json.TryGetEnergyReadingsType("evac");
        EVDC = json.TryGetEnergyReadingsType("evdc");
        Grid = json.GetEnergyReadingsType("grid");
        Home = json.TryGetEnergyReadingsType("home");
        Interval = json.GetInt32("interval");
        PhotoVoltaic = json.TryGetEnergyReadingsType("pv");
    }

    /// <summary>
    /// Energy readings elements are looked up with defaultPrefix, as the scalar elements are.
    /// </summary>
    internal MetersInInterval(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager?nsmgr)
    {
        // Element names match those that WriteXmlElementsAsync writes; grid and interval use the
        // Get forms and the rest use the Try forms, mirroring the JSON constructor.
        Battery = xmlElement.TryGetEnergyReadingsTypeFromElement("ess", defaultPrefix, nsmgr);
        Co2Saving = xmlElement.TryGetDoubleFromElement("co2saving", defaultPrefix, nsmgr);
        EnergySaving = xmlElement.TryGetDoubleFromElement("esaving", defaultPrefix, nsmgr);
        EVAC = xmlElement.TryGetEnergyReadingsTypeFromElement("evac", defaultPrefix, nsmgr);
        EVDC = xmlElement.TryGetEnergyReadingsTypeFromElement("evdc", defaultPrefix, nsmgr);
        Grid = xmlElement.GetEnergyReadingsTypeFromElement("grid", defaultPrefix, nsmgr);
        Home = xmlElement.TryGetEnergyReadingsTypeFromElement("home", defaultPrefix, nsmgr);
        Interval = xmlElement.GetInt32FromElement("interval", defaultPrefix, nsmgr);
        PhotoVoltaic = xmlElement.TryGetEnergyReadingsTypeFromElement("pv", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes only properties, never the enclosing braces, so the caller must already have opened
    /// an object on writer and must close it afterwards.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteDouble("co2saving", Co2Saving);
        writer.SafeWriteDouble("esaving", EnergySaving);
        writer.SafeWriteObject("ess", Battery);
        writer.SafeWriteObject("evac", EVAC);
        writer.SafeWriteObject("evdc", EVDC);
        // Grid and interval bypass the Safe writers and are written for every record, matching the
        // required reads in both constructors.
        writer.WriteObject("grid", Grid);
        writer.SafeWriteObject("home", Home);
        writer.WriteInt32("interval", Interval);
        writer.SafeWriteObject("pv", PhotoVoltaic);
    }

    /// <summary>
    /// An XmlWriter takes attributes only directly after the start element and before any child
    /// content, so WriteXmlAttributesAsync has to run before WriteXmlElementsAsync. The element is
    /// opened with a null prefix in the 2030.5 namespace.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "MetersInInterval", "urn:ieee:std:2030.5:ns")
          .ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer)
          .ConfigureAwait(false);
        await WriteXmlElementsAsync(writer)
          .ConfigureAwait(false);
        await writer.WriteEndElementAsync()
          .ConfigureAwait(false);
    }

    /// <summary>
    /// The type has no XML attributes; this method returns a completed task so that ToXmlAsync can
    /// keep its start, attributes, elements, end sequence.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// Children go out in the same order as the JSON properties, alphabetical by name, and each
    /// call passes null for the prefix and namespace arguments.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteDoubleToElementAsync("co2saving", null, null, Co2Saving)
          .ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("esaving", null, null, EnergySaving)
          .ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("ess", null, null, Battery)
          .ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("evac", null, null, EVAC)
          .ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("evdc", null, null, EVDC)
          .ConfigureAwait(false);
        await writer.WriteObjectToElementAsync("grid", null, null, Grid)
          .ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("home", null, null, Home)
          .ConfigureAwait(false);
        await writer.WriteInt32ToElementAsync("interval", null, null, Interval)
          .ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("pv", null, null, PhotoVoltaic)
          .ConfigureAwait(false);
    }


    [JsonPropertyName("co2saving")]
    [XmlElement("co2saving")]
    public double? Co2Saving { get; init; }
 
    [JsonPropertyName("esaving")]
    [XmlElement("esaving")]
    public double? EnergySaving { get; init; }
 
    [JsonPropertyName("ess")]
    [XmlElement("ess")]
    public IEnergyReadingsType? Battery { get; init; }
 
    [JsonPropertyName("evac")]
    [XmlElement("evac")]
    public IEnergyReadingsType? EVAC { get; init; }
 
    [JsonPropertyName("evdc")]
    [XmlElement("evdc")]
    public IEnergyReadingsType? EVDC { get; init; }
 
    /// <summary>
    /// Grid is the only reading typed as non-nullable.
    /// </summary>
    [JsonPropertyName("grid")]
    [XmlElement("grid")]
    public IEnergyReadingsType Grid { get; init; }
 
    [JsonPropertyName("home")]
    [XmlElement("home")]
    public IEnergyReadingsType? Home { get; init; }
 
    /// <summary>
    /// Interval is a plain int, so it always has a value once the record is constructed.
    /// </summary>
    [JsonPropertyName("interval")]
    [XmlElement("interval")]
    public int Interval { get; init; }
 
    [JsonPropertyName("pv")]
    [XmlElement("pv")]
    public IEnergyReadingsType? PhotoVoltaic { get; init; }

}
