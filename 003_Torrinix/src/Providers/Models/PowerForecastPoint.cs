/*
 * Holds one forecast sample: a required timestamp plus optional charging states, energies, powers
 * and state-of-charge values for storage, AC and DC vehicle charging, grid, home and PV. Two
 * internal constructors parse a sample from a JsonElement or from an XmlElement, and both pass
 * their values to the public constructor. ToJson and WriteXmlElementsAsync write the same fifteen
 * values back out, under the same camelCase names the parsing constructors read. ToXmlAsync wraps
 * the element writes in a PowerForecastPoint element in the urn:ieee:std:2030.5:ns namespace.
 */
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System.Text.Json;
using System.Xml;
using Torrinix.Actors.Devices.Selmelix.Components;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Providers.Models;

// IEEE 2030.5 standard PowerForecast entry

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(PowerForecastPoint))]
public sealed record PowerForecastPoint : IPowerForecastPoint, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
  /// <summary>
  /// Only timeStamp is required and every other value defaults to null, so callers name just the
  /// fields a forecast supplies; for example, new PowerForecastPoint(1000, pvPower: 3.2) leaves the
  /// other thirteen values null.
  /// </summary>
  public PowerForecastPoint(
    long timeStamp,
    ChargingState? essChargingState = null,
    double? essEnergy = null,
    double? essPower = null,
    double? essSoc = null,
    ChargingState? evAcChargingState = null,
    double? evAcEnergy = null,
    double? evAcPower = null,
    ChargingState? evDcChargingState = null,
    double? evDcEnergy = null,
    double? evDcPower = null,
    double? evDcSoc = null,
    double? gridPower = null,
    double? homePower = null,
    double? pvPower = null)
  {
    EssChargingState = essChargingState;
    EssEnergy = essEnergy;
    EssPower = essPower;
    EssSoc = essSoc;
    EvAcChargingState = evAcChargingState;
    EvAcEnergy = evAcEnergy;
    EvAcPower = evAcPower;
    EvDcChargingState = evDcChargingState;
    EvDcEnergy = evDcEnergy;
    EvDcPower = evDcPower;
    EvDcSoc = evDcSoc;
    GridPower = gridPower;
    HomePower = homePower;
    PvPower = pvPower;
    // Because the type is a record, equality and hashing cover all fifteen assigned properties, so
    // two points built from the same arguments compare equal.
    TimeStamp = timeStamp;
  }

  /// <summary>
  /// timeStamp is read with GetInt64, while every other member goes through a TryGet helper whose
  /// nullable result feeds the matching optional parameter. The member names are literal strings,
  /// so they must be kept in step with the JsonPropertyName attributes by hand.
  /// </summary>
  internal PowerForecastPoint(JsonElement json)
    : this(
          timeStamp: json.GetInt64("timeStamp"),
          essChargingState: json.TryGetChargingState("essChargingState")!,
          essEnergy: json.TryGetDouble("essEnergy"),
          essPower: json.TryGetDouble("essPower"),
          essSoc: json.TryGetDouble("essSoc"),
          evAcChargingState: json.TryGetChargingState("evAcChargingState")!,
          evAcEnergy: json.TryGetDouble("evAcEnergy"),
          evAcPower: json.TryGetDouble("evAcPower"),
          evDcChargingState: json.TryGetChargingState("evDcChargingState")!,
          evDcEnergy: json.TryGetDouble("evDcEnergy"),
          evDcPower: json.TryGetDouble("evDcPower"),
          evDcSoc: json.TryGetDouble("evDcSoc"),
          gridPower: json.TryGetDouble("gridPower")!,
          homePower: json.TryGetDouble("homePower")!,
          pvPower: json.TryGetDouble("pvPower")!
        )
  { }

  /// <summary>
  /// The same mapping as the JSON constructor, but every lookup also receives defaultPrefix and
  /// nsmgr so the child elements are found by prefix through the namespace manager. As there,
  /// timeStamp uses a Get helper and the rest use TryGet helpers.
  /// </summary>
  internal PowerForecastPoint(System.Xml.XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    : this(
        timeStamp: xmlElement.GetInt64FromElement("timeStamp", defaultPrefix, nsmgr),
        essChargingState: xmlElement.TryGetChargingStateFromElement("essChargingState", defaultPrefix, nsmgr)!,
        essEnergy: xmlElement.TryGetDoubleFromElement("essEnergy", defaultPrefix, nsmgr)!,
        essPower: xmlElement.TryGetDoubleFromElement("essPower", defaultPrefix, nsmgr)!,
        essSoc: xmlElement.TryGetDoubleFromElement("essSoc", defaultPrefix, nsmgr)!,
        evAcChargingState: xmlElement.TryGetChargingStateFromElement("evAcChargingState", defaultPrefix, nsmgr)!,
        evAcEnergy: xmlElement.TryGetDoubleFromElement("evAcEnergy", defaultPrefix, nsmgr)!,
        evAcPower: xmlElement.TryGetDoubleFromElement("evAcPower", defaultPrefix, nsmgr)!,
        evDcChargingState: xmlElement.TryGetChargingStateFromElement("evDcChargingState", defaultPrefix, nsmgr)!,
        evDcEnergy: xmlElement.TryGetDoubleFromElement("evDcEnergy", defaultPrefix, nsmgr)!,
        evDcPower: xmlElement.TryGetDoubleFromElement("evDcPower", defaultPrefix, nsmgr)!,
        evDcSoc: xmlElement.TryGetDoubleFromElement("evDcSoc", defaultPrefix, nsmgr)!,
        gridPower: xmlElement.TryGetDoubleFromElement("gridPower", defaultPrefix, nsmgr)!,
        homePower: xmlElement.TryGetDoubleFromElement("homePower", defaultPrefix, nsmgr)!,
        pvPower: xmlElement.TryGetDoubleFromElement("pvPower", defaultPrefix, nsmgr)!
      )
  { }

  /// <summary>
  /// Each property carries the same camelCase name for JSON and XML. The parsing constructors and
  /// both writers use string literals instead of these attributes, so renaming one side alone
  /// breaks round-trips.
  /// </summary>
  [JsonPropertyName("essChargingState")]
  [XmlElement("essChargingState")]
  public ChargingState? EssChargingState { get; init; }

  [JsonPropertyName("essEnergy")]
  [XmlElement("essEnergy")]
  public double? EssEnergy { get; init; }

  [JsonPropertyName("essPower")]
  [XmlElement("essPower")]
  public double? EssPower { get; init; }

  [JsonPropertyName("essSoc")]
  [XmlElement("essSoc")]
  public double? EssSoc { get; init; }

  [JsonPropertyName("evAcChargingState")]
  [XmlElement("evAcChargingState")]
  public ChargingState? EvAcChargingState { get; init; }

  [JsonPropertyName("evAcEnergy")]
  [XmlElement("evAcEnergy")]
  public double? EvAcEnergy { get; init; }

  [JsonPropertyName("evAcPower")]
  [XmlElement("evAcPower")]
  public double? EvAcPower { get; init; }

  [JsonPropertyName("evDcChargingState")]
  [XmlElement("evDcChargingState")]
  public ChargingState? EvDcChargingState { get; init; }

  [JsonPropertyName("evDcEnergy")]
  [XmlElement("evDcEnergy")]
  public double? EvDcEnergy { get; init; }

  [JsonPropertyName("evDcPower")]
  [XmlElement("evDcPower")]
  public double? EvDcPower { get; init; }

  [JsonPropertyName("evDcSoc")]
  [XmlElement("evDcSoc")]
  public double? EvDcSoc { get; init; }

  [JsonPropertyName("gridPower")]
  [XmlElement("gridPower")]
  public double? GridPower { get; init; }

  [JsonPropertyName("homePower")]
  [XmlElement("homePower")]
  public double? HomePower { get; init; }

  [JsonPropertyName("pvPower")]
  [XmlElement("pvPower")]
  public double? PvPower { get; init; }

  /// <summary>
  /// TimeStamp is the only non-nullable value, and it is stored and written exactly as given.
  /// </summary>
  [JsonPropertyName("timeStamp")]
  [XmlElement("timeStamp")]
  public long TimeStamp { get; init; }

  /// <summary>
  /// Writes the fifteen properties without an enclosing object, so the caller must start the JSON
  /// object before this call and end it afterwards.
  /// </summary>
  public void ToJson(Utf8JsonWriter writer)
  {
    // Nullable values go through the SafeWrite helpers, in the same order as the constructor
    // parameters.
    writer.SafeWriteStringEnum("essChargingState", EssChargingState);
    writer.SafeWriteDouble("essEnergy", EssEnergy);
    writer.SafeWriteDouble("essPower", EssPower);
    writer.SafeWriteDouble("essSoc", EssSoc);
    writer.SafeWriteStringEnum("evAcChargingState", EvAcChargingState);
    writer.SafeWriteDouble("evAcEnergy", EvAcEnergy);
    writer.SafeWriteDouble("evAcPower", EvAcPower);
    writer.SafeWriteStringEnum("evDcChargingState", EvDcChargingState);
    writer.SafeWriteDouble("evDcEnergy", EvDcEnergy);
    writer.SafeWriteDouble("evDcPower", EvDcPower);
    writer.SafeWriteDouble("evDcSoc", EvDcSoc);
    writer.SafeWriteDouble("gridPower", GridPower);
    writer.SafeWriteDouble("homePower", HomePower);
    writer.SafeWriteDouble("pvPower", PvPower);
    // TimeStamp is written directly with WriteInt64 because it has no null case.
    writer.WriteInt64("timeStamp", TimeStamp);
  }

  public async ValueTask ToXmlAsync(XmlWriter writer)
  {
    // A null prefix leaves the prefix choice for the 2030.5 namespace to the writer.
    await writer.WriteStartElementAsync(null, nameof(PowerForecastPoint), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    // Attributes have to be written before the child elements, because an XmlWriter cannot add
    // attributes to an element once its content has begun.
    await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
    // Closes the element opened above, so the start and end calls must stay paired around the
    // attribute and element writes.
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  /// <summary>
  /// Returns a completed ValueTask without awaiting anything, because this element writes no
  /// attributes. It still satisfies the call made by ToXmlAsync.
  /// </summary>
  public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
  {
    return default;
  }

  /// <summary>
  /// Writes only the child elements, not the enclosing element, so a caller using it directly must
  /// open and close the parent itself, as ToXmlAsync does.
  /// </summary>
  public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
  {
    // The element order mirrors the constructor parameter order and the JSON writer, with
    // timeStamp last. Each nullable value is handed to a SafeWrite helper together with two null
    // arguments placed between the name and the value.
    await writer.SafeWriteStringEnumToElementAsync("essChargingState", null, null, EssChargingState).ConfigureAwait(false);
    await writer.SafeWriteDoubleToElementAsync("essEnergy", null, null, EssEnergy).ConfigureAwait(false);
    await writer.SafeWriteDoubleToElementAsync("essPower", null, null, EssPower).ConfigureAwait(false);
    await writer.SafeWriteDoubleToElementAsync("essSoc", null, null, EssSoc).ConfigureAwait(false);
    await writer.SafeWriteStringEnumToElementAsync("evAcChargingState", null, null, EvAcChargingState).ConfigureAwait(false);
    await writer.SafeWriteDoubleToElementAsync("evAcEnergy", null, null, EvAcEnergy).ConfigureAwait(false);
    await writer.SafeWriteDoubleToElementAsync("evAcPower", null, null, EvAcPower).ConfigureAwait(false);
    await writer.SafeWriteStringEnumToElementAsync("evDcChargingState", null, null, EvDcChargingState).ConfigureAwait(false);
    await writer.SafeWriteDoubleToElementAsync("evDcEnergy", null, null, EvDcEnergy).ConfigureAwait(false);
    await writer.SafeWriteDoubleToElementAsync("evDcPower", null, null, EvDcPower).ConfigureAwait(false);
    await writer.SafeWriteDoubleToElementAsync("evDcSoc", null, null, EvDcSoc).ConfigureAwait(false);
    await writer.SafeWriteDoubleToElementAsync("gridPower", null, null, GridPower).ConfigureAwait(false);
    await writer.SafeWriteDoubleToElementAsync("homePower", null, null, HomePower).ConfigureAwait(false);
    await writer.SafeWriteDoubleToElementAsync("pvPower", null, null, PvPower).ConfigureAwait(false);
    // timeStamp goes through WriteInt64ToElementAsync instead of a SafeWrite helper, because the
    // property always holds a value.
    await writer.WriteInt64ToElementAsync("timeStamp", null, null, TimeStamp).ConfigureAwait(false);
  }
}
