using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Threading.Tasks;

using Torrinix.Graph;
using Torrinix.Text.Json;
using JsonElementExtensions = Torrinix.Text.Json.JsonElementExtensions;

using static System.Xml.Serialization.XmlElementExtensions;
using static System.Xml.Serialization.AsyncXmlElementExtensions;

namespace Torrinix.Actors.Devices.Selmelix.Components;

/// <summary>
/// Specifies an Electrical instantaneous measurement quantity (<see cref="IsReadingType "/>). 
/// </summary>
[XmlType(TypeName = "Electrical", Namespace = "urn:ieee:std:2030.5:ns")]
public record Electrical : IElectrical, IGraphSerializable
{
    /// <summary>
    /// Creates a new Electrical measurement.
    /// </summary>
    /// <param name="id">Items with xsi:type ElectricalType SHALL have an id, type documented in each derived type.</param>
    /// <param name="current">Instantaneous &lt;br&gt;
    /// RMS current &lt;br&gt;
    /// (SHALL be greater than or equal to `0`)</param>
    /// <param name="energy">Accumulated energy since device installation or last reset &lt;br&gt;
    /// (SHALL be greater than or equal to `0`)</param>
    /// <param name="energyRemaining">For a storage device, this is the currently available amount of energy remaining. &lt;br&gt;
    /// For a generation device, this is the remaining amount of capacity to which it can&lt;br&gt;
    /// generate before it is exhausted. &lt;br&gt;
    /// (SHALL be greater than or equal to `0`)</param>
    /// <param name="power">For reading type `electricPowerSingleWhImport` (and similar), positive values&lt;br&gt;
    /// are interpreted as import from the grid and negative values as export to&lt;br&gt;
    /// the grid. &lt;br&gt;
    /// For reading types `dischargedEnergy`, `electricPowerSingleWhExport` (and&lt;br&gt;
    /// similar) all values SHOULD be interpreted as export and thus negative. &lt;br&gt;
    /// For reading types `chargedEnergy`  all values SHOULD be interpreted as&lt;br&gt;
    /// import and thus positive.</param>
    /// <param name="powerReserve">Represents the amount of available power to import or export for the&lt;br&gt;
    /// purpose of ancillary services. See also `outputMaxDeltaPower` in [DERCapability](./DERCapability.md). &lt;br&gt;
    /// (SHALL be greater than or equal to `0`)</param>
    /// <param name="sOC">**S** tate **o** f **C** harge of the storage system &lt;br&gt;
    /// Con **dit** ionally required, see also `outputMaxDeltaPower` in [DERCapability](./DERCapability.md)</param>
    /// <param name="voltage">Instantaneous &lt;br&gt;
    /// RMS voltage</param>
    public Electrical(string id, 
                      double? current = default, 
                      double? energy = default, 
                      double? energyRemaining = default, 
                      double? power = default, 
                      double? powerReserve = default, 
                      double? sOC = default, 
                      double? voltage = default)
    {
        // Every optional reading stays null when it is not supplied, and the serializers skip null
        // readings instead of writing zero.
        Current = current;
        Energy = energy;
        EnergyRemaining = energyRemaining;
        // Id is the only required value, and both parsers read it with a non-Try getter.
        Id = id;
        Power = power;
        PowerReserve = powerReserve;
        SOC = sOC;
        Voltage = voltage;
    }

    /// <summary>
    /// Instantaneous <br/>
    /// RMS current <br/>
    /// (SHALL be greater than or equal to `0`)
    /// </summary>
    [JsonPropertyName("current")]
    [XmlElement("current")]
    public double? Current { get; init; }
    
    /// <summary>
    /// Accumulated energy since device installation or last reset <br/>
    /// (SHALL be greater than or equal to `0`)
    /// </summary>
    [JsonPropertyName("energy")]
    [XmlElement("energy")]
    public double? Energy { get; init; }
    
    /// <summary>
    /// For a storage device, this is the currently available amount of energy remaining. <br/>
    /// For a generation device, this is the remaining amount of capacity to which it can<br/>
    /// generate before it is exhausted. <br/>
    /// (SHALL be greater than or equal to `0`)
    /// </summary>
    [JsonPropertyName("energyRemaining")]
    [XmlElement("energyRemaining")]
    public double? EnergyRemaining { get; init; }
    
    /// <summary>
    /// Items with xsi:type ElectricalType SHALL have an id, type documented in each derived type.
    /// </summary>
    [JsonPropertyName("id")]
    [XmlElement("id")]
    public string Id { get; init; }
    
    /// <summary>
    /// For reading type `electricPowerSingleWhImport` (and similar), positive values<br/>
    /// are interpreted as import from the grid and negative values as export to<br/>
    /// the grid. <br/>
    /// For reading types `dischargedEnergy`, `electricPowerSingleWhExport` (and<br/>
    /// similar) all values SHOULD be interpreted as export and thus negative. <br/>
    /// For reading types `chargedEnergy`  all values SHOULD be interpreted as<br/>
    /// import and thus positive.
    /// </summary>
    [JsonPropertyName("power")]
    [XmlElement("power")]
    public double? Power { get; init; }
    
    /// <summary>
    /// Represents the amount of available power to import or export for the<br/>
    /// purpose of ancillary services. See also `outputMaxDeltaPower` in [DERCapability](./DERCapability.md). <br/>
    /// (SHALL be greater than or equal to `0`)
    /// </summary>
    [JsonPropertyName("powerReserve")]
    [XmlElement("powerReserve")]
    public double? PowerReserve { get; init; }
    
    /// <summary>
    /// **S** tate **o** f **C** harge of the storage system <br/>
    /// Con **dit** ionally required, see also `outputMaxDeltaPower` in [DERCapability](./DERCapability.md)
    /// </summary>
    [JsonPropertyName("soc")]
    [XmlElement("soc")]
    public double? SOC { get; init; }
    
    /// <summary>
    /// Instantaneous <br/>
    /// RMS voltage
    /// </summary>
    [JsonPropertyName("voltage")]
    [XmlElement("voltage")]
    public double? Voltage { get; init; }

    /* ===========================================================================
        JSON Serializer
       =========================================================================== */

    internal Electrical(JsonElement json) : this
    (
        current: json.TryGetDouble("current"),
        energy: json.TryGetDouble("energy"),
        energyRemaining: json.TryGetDouble("energyRemaining"),
        id: json.GetString("id"),
        power: json.TryGetDouble("power"),
        powerReserve: json.TryGetDouble("powerReserve"),
        sOC: json.TryGetDouble("soc"),
        voltage: json.TryGetDouble("voltage")
    )
    {}

    /// <summary>
    /// Writes properties into the JSON object that is already open, so the caller owns the start
    /// and end of the object. The names match the JSON constructor, so what is written can be read
    /// back.
    /// </summary>
    public virtual void ToJson(Utf8JsonWriter writer)
    {
        // The Safe write is used for the optional readings. Id is written directly because it is
        // required.
        writer.SafeWriteDouble("current", Current);
        writer.SafeWriteDouble("energy", Energy);
        writer.SafeWriteDouble("energyRemaining", EnergyRemaining);
        writer.WriteString("id", Id);
        writer.SafeWriteDouble("power", Power);
        writer.SafeWriteDouble("powerReserve", PowerReserve);
        // The property is named SOC, but the key on the wire is lowercase "soc", and both parsers
        // read that same key.
        writer.SafeWriteDouble("soc", SOC);
        writer.SafeWriteDouble("voltage", Voltage);
    }

    /* ===========================================================================
       XML Serializer 
       =========================================================================== */
    //Primitive type properties

    internal Electrical(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : this
    (
        current:        xmlElement.TryGetDoubleFromElement("current",           defaultPrefix, nsmgr),
        energy:         xmlElement.TryGetDoubleFromElement("energy",            defaultPrefix, nsmgr),
        energyRemaining: xmlElement.TryGetDoubleFromElement("energyRemaining",  defaultPrefix, nsmgr),
        id:             xmlElement.GetStringFromElement("id",                   defaultPrefix, nsmgr),
        power:          xmlElement.TryGetDoubleFromElement("power",             defaultPrefix, nsmgr),
        powerReserve:   xmlElement.TryGetDoubleFromElement("powerReserve",      defaultPrefix, nsmgr),
        sOC:            xmlElement.TryGetDoubleFromElement("soc",               defaultPrefix, nsmgr),
        voltage:        xmlElement.TryGetDoubleFromElement("voltage",           defaultPrefix, nsmgr)
    )
    {}
    
    
    /// <summary>
    /// Writes a complete Electrical element. Subclasses can override the attribute and element
    /// hooks while keeping the enclosing element the same.
    /// </summary>
    public virtual async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The type of the sub-element, not the element name,
        // is the reference point for serializing properly a Xsi element
        await writer.WriteStartElementAsync
            (
                null,           // null means default namespace + prefix bound
                "Electrical",   // <== this what must be sent
                "urn:ieee:std:2030.5:ns"
            ).ConfigureAwait(false);
        // Attributes must be written before any child element. Once content starts, XmlWriter can
        // no longer add attributes to the start tag.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // This closes the element opened above, so each call leaves the writer back at its
        // starting depth.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
    /// <summary>
    /// There are no attributes at this level. The method returns a completed ValueTask so that
    /// subclasses can add attributes.
    /// </summary>
    public virtual ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return new();
    }

    /// <summary>
    /// The order of the child elements follows the order the type declares and the order the XML
    /// parser reads, with id between energyRemaining and power.
    /// </summary>
    public virtual async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // A null prefix and null namespace leave each child in the default namespace that the
        // enclosing element opened.
        await writer.SafeWriteDoubleToElementAsync ("current", null, null, Current).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync ("energy", null, null, Energy).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync ("energyRemaining", null, null, EnergyRemaining).ConfigureAwait(false);
        await writer.WriteStringToElementAsync ("id", null, null, Id).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync ("power", null, null, Power).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync ("powerReserve", null, null, PowerReserve).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync ("soc", null, null, SOC).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync ("voltage", null, null, Voltage).ConfigureAwait(false);
    }
}
