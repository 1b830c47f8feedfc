/*
 * Reads and writes weather station data as JSON and XML. Station is an immutable record of
 * thirteen text fields. Its internal constructors fill every field from a JsonElement or an
 * XmlElement by camelCase name, and ToJson and ToXmlAsync write them back under the same names in
 * the same order. StationJsonSerializer and WeatherStationDateValueXmlSerializer are
 * extension-method entry points: the single-element method constructs the object directly, while
 * the property-name and array variants hand that method to shared Get/TryGet helpers as the
 * per-item factory. When the caller passes no prefix or namespace manager, the XML readers use the
 * prefix "ns" bound to "urn:ieee:std:2030.5:ns".
 */
using Torrinix.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Weather.WeatherProvider;

/// <summary>
/// Extension methods that build WeatherStationDateValue objects from XML. Every overload fills in
/// the same defaults: prefix "ns", and a namespace manager from DefaultNamespaceManager that maps
/// "ns" to the urn namespace. Callers therefore only need to pass these when their document uses
/// something else.
/// </summary>
public static class WeatherStationDateValueXmlSerializer
{
	/// <summary>
	/// Turns the given element itself into a value, with no child lookup. The other overloads pass
	/// this method as their factory, so changing how one element is read changes all of them. A
	/// fresh namespace manager is built on each call when nsmgr is null, so callers reading many
	/// elements can pass one in to reuse it.
	/// </summary>
	[method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static WeatherStationDateValue GetWeatherStationDateValueFromElement(this System.Xml.XmlElement xmlElement, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null)
	{
		return new WeatherStationDateValue(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	}

	/// <summary>
	/// Looks up the child named propertyName through GetObjectFromElement and converts it with the
	/// element-level overload. What happens when that child is absent is decided by that helper,
	/// not here.
	/// </summary>
	[method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static WeatherStationDateValue GetWeatherStationDateValueFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null)
	{
		return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetWeatherStationDateValueFromElement);
	}

	/// <summary>
	/// Same lookup and conversion as the Get variant, but routed through TryGetObjectFromElement.
	/// Use this where the child may be optional, since the Try helper is the one meant to tolerate
	/// that.
	/// </summary>
	[method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static WeatherStationDateValue TryGetWeatherStationDateValueFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null)
	{
		return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetWeatherStationDateValueFromElement);
	}

	/// <summary>
	/// Converts every item found under propertyName through GetObjectArrayFromElement. Each item
	/// uses the same prefix and namespace manager. The result is exposed only as a read-only list.
	/// </summary>
	[method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<WeatherStationDateValue> GetWeatherStationDateValueArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null)
	{
		return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetWeatherStationDateValueFromElement);
	}

	/// <summary>
	/// Array counterpart of the Try lookup, using TryGetObjectArrayFromElement with the same
	/// per-item factory and defaults.
	/// </summary>
	[method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<WeatherStationDateValue> TryGetWeatherStationDateValueArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null)
	{
		return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetWeatherStationDateValueFromElement);
	}
}

/// <summary>
/// The Station object holds information about the weather station
/// </summary>
[System.Xml.Serialization.XmlType("Station", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record Station : IStation, Torrinix.Graph.IGraphSerializable, Torrinix.Graph.IXmlSerialize, Torrinix.Graph.IJsonSerialize
{
	/// <summary>
	/// Every argument is an optional string defaulting to null, so new Station() yields a record
	/// with all thirteen fields null. Because all parameters share one type, a positional call that
	/// swaps two values still compiles; named arguments avoid that.
	/// </summary>
	public Station(string alternativeIds = null, string effectiveDistance = null, string elevation = null, string endDate = null, string horizontalDistance = null, string locationLatLon = null, string name = null, string startDate = null, string stationCategory = null, string stationId = null, string stationType = null, string verticalDistance = null, string wmoId = null)
	{
		AlternativeIds = alternativeIds;
		EffectiveDistance = effectiveDistance;
		Elevation = elevation;
		EndDate = endDate;
		HorizontalDistance = horizontalDistance;
		LocationLatLon = locationLatLon;
		Name = name;
		StartDate = startDate;
		StationCategory = stationCategory;
		StationId = stationId;
		StationType = stationType;
		VerticalDistance = verticalDistance;
		WmoId = wmoId;
	}

	/// <summary>
	/// Reads each field with TryGetString under the same camelCase key that ToJson writes, so a
	/// value produced by ToJson reads back into an equal record. Values stay as text: dates,
	/// distances and elevation are not parsed or checked here. This constructor is internal, so
	/// code outside the assembly goes through StationJsonSerializer.
	/// </summary>
	internal Station(System.Text.Json.JsonElement json)
	{
		AlternativeIds = json.TryGetString("alternativeIds");
		EffectiveDistance = json.TryGetString("effectiveDistance");
		Elevation = json.TryGetString("elevation");
		EndDate = json.TryGetString("endDate");
		HorizontalDistance = json.TryGetString("horizontalDistance");
		LocationLatLon = json.TryGetString("locationLatLon");
		Name = json.TryGetString("name");
		StartDate = json.TryGetString("startDate");
		StationCategory = json.TryGetString("stationCategory");
		StationId = json.TryGetString("stationId");
		StationType = json.TryGetString("stationType");
		VerticalDistance = json.TryGetString("verticalDistance");
		WmoId = json.TryGetString("wmoId");
	}

	/// <summary>
	/// XML counterpart of the JSON constructor. It reads each child element by the same camelCase
	/// name, resolved with the supplied prefix and namespace manager. Both must be non-default
	/// here, since only the extension layer fills in "ns" and the urn namespace.
	/// </summary>
	internal Station(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
	{
		AlternativeIds = xmlElement.TryGetStringFromElement("alternativeIds", defaultPrefix, nsmgr);
		EffectiveDistance = xmlElement.TryGetStringFromElement("effectiveDistance", defaultPrefix, nsmgr);
		Elevation = xmlElement.TryGetStringFromElement("elevation", defaultPrefix, nsmgr);
		EndDate = xmlElement.TryGetStringFromElement("endDate", defaultPrefix, nsmgr);
		HorizontalDistance = xmlElement.TryGetStringFromElement("horizontalDistance", defaultPrefix, nsmgr);
		LocationLatLon = xmlElement.TryGetStringFromElement("locationLatLon", defaultPrefix, nsmgr);
		Name = xmlElement.TryGetStringFromElement("name", defaultPrefix, nsmgr);
		StartDate = xmlElement.TryGetStringFromElement("startDate", defaultPrefix, nsmgr);
		StationCategory = xmlElement.TryGetStringFromElement("stationCategory", defaultPrefix, nsmgr);
		StationId = xmlElement.TryGetStringFromElement("stationId", defaultPrefix, nsmgr);
		StationType = xmlElement.TryGetStringFromElement("stationType", defaultPrefix, nsmgr);
		VerticalDistance = xmlElement.TryGetStringFromElement("verticalDistance", defaultPrefix, nsmgr);
		WmoId = xmlElement.TryGetStringFromElement("wmoId", defaultPrefix, nsmgr);
	}

	/// <summary>
	/// Writes only the thirteen properties and no StartObject or EndObject. The caller must already
	/// have opened a JSON object on the writer and must close it afterwards. Property order matches
	/// the constructors and the declarations below.
	/// </summary>
	public void ToJson(System.Text.Json.Utf8JsonWriter writer)
	{
		writer.SafeWriteString("alternativeIds", AlternativeIds);
		writer.SafeWriteString("effectiveDistance", EffectiveDistance);
		writer.SafeWriteString("elevation", Elevation);
		writer.SafeWriteString("endDate", EndDate);
		writer.SafeWriteString("horizontalDistance", HorizontalDistance);
		writer.SafeWriteString("locationLatLon", LocationLatLon);
		writer.SafeWriteString("name", Name);
		writer.SafeWriteString("startDate", StartDate);
		writer.SafeWriteString("stationCategory", StationCategory);
		writer.SafeWriteString("stationId", StationId);
		writer.SafeWriteString("stationType", StationType);
		writer.SafeWriteString("verticalDistance", VerticalDistance);
		writer.SafeWriteString("wmoId", WmoId);
	}

	/// <summary>
	/// Produces a complete Station element: start tag in the urn namespace, then attributes, then
	/// child elements, then the end tag. The order matters because attributes can only be written
	/// before any child content of the open element.
	/// </summary>
	public async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
	{
		// A null prefix lets the writer pick or reuse a prefix for the namespace instead of
		// forcing one.
		await writer.WriteStartElementAsync(null, "Station", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <summary>
	/// Station has no XML attributes, so this returns a default ValueTask, which is already
	/// complete; the await in ToXmlAsync finishes at once. It is public so an outer writer can emit
	/// Station content inside its own element.
	/// </summary>
	public System.Threading.Tasks.ValueTask WriteXmlAttributesAsync(System.Xml.XmlWriter writer)
	{
		return default;
	}

	/// <summary>
	/// Writes one child element per property, in the same order as ToJson. Each call passes null
	/// for both prefix and namespace, leaving namespace handling to SafeWriteStringToElementAsync
	/// and the enclosing element. Like the attribute step, it can be called on its own inside an
	/// element opened elsewhere.
	/// </summary>
	public async System.Threading.Tasks.ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
	{
		await writer.SafeWriteStringToElementAsync("alternativeIds", null, null, AlternativeIds).ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync("effectiveDistance", null, null, EffectiveDistance).ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync("elevation", null, null, Elevation).ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync("endDate", null, null, EndDate).ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync("horizontalDistance", null, null, HorizontalDistance).ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync("locationLatLon", null, null, LocationLatLon).ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync("name", null, null, Name).ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync("startDate", null, null, StartDate).ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync("stationCategory", null, null, StationCategory).ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync("stationId", null, null, StationId).ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync("stationType", null, null, StationType).ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync("verticalDistance", null, null, VerticalDistance).ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync("wmoId", null, null, WmoId).ConfigureAwait(false);
	}

	/// <summary>
	/// The names in these attributes match the literal keys used by the hand-written readers and
	/// writers above. Renaming a property or key in only one place makes the two paths disagree.
	/// Properties are init-only, so a changed copy is made with a with expression.
	/// </summary>
	[System.Text.Json.Serialization.JsonPropertyName("alternativeIds")]
	[System.Xml.Serialization.XmlElement("alternativeIds")]
	public string AlternativeIds { get; init; }

	[System.Text.Json.Serialization.JsonPropertyName("effectiveDistance")]
	[System.Xml.Serialization.XmlElement("effectiveDistance")]
	public string EffectiveDistance { get; init; }

	[System.Text.Json.Serialization.JsonPropertyName("elevation")]
	[System.Xml.Serialization.XmlElement("elevation")]
	public string Elevation { get; init; }

	[System.Text.Json.Serialization.JsonPropertyName("endDate")]
	[System.Xml.Serialization.XmlElement("endDate")]
	public string EndDate { get; init; }

	[System.Text.Json.Serialization.JsonPropertyName("horizontalDistance")]
	[System.Xml.Serialization.XmlElement("horizontalDistance")]
	public string HorizontalDistance { get; init; }

	[System.Text.Json.Serialization.JsonPropertyName("locationLatLon")]
	[System.Xml.Serialization.XmlElement("locationLatLon")]
	public string LocationLatLon { get; init; }

	[System.Text.Json.Serialization.JsonPropertyName("name")]
	[System.Xml.Serialization.XmlElement("name")]
	public string Name { get; init; }

	[System.Text.Json.Serialization.JsonPropertyName("startDate")]
	[System.Xml.Serialization.XmlElement("startDate")]
	public string StartDate { get; init; }

	[System.Text.Json.Serialization.JsonPropertyName("stationCategory")]
	[System.Xml.Serialization.XmlElement("stationCategory")]
	public string StationCategory { get; init; }

	[System.Text.Json.Serialization.JsonPropertyName("stationId")]
	[System.Xml.Serialization.XmlElement("stationId")]
	public string StationId { get; init; }

	[System.Text.Json.Serialization.JsonPropertyName("stationType")]
	[System.Xml.Serialization.XmlElement("stationType")]
	public string StationType { get; init; }

	[System.Text.Json.Serialization.JsonPropertyName("verticalDistance")]
	[System.Xml.Serialization.XmlElement("verticalDistance")]
	public string VerticalDistance { get; init; }

	[System.Text.Json.Serialization.JsonPropertyName("wmoId")]
	[System.Xml.Serialization.XmlElement("wmoId")]
	public string WmoId { get; init; }
}

/// <summary>
/// JSON entry points for Station. GetStation on an element builds the record from that element
/// itself. The property-name and array variants pass GetStation as the factory to the shared
/// GetObject, TryGetObject and array helpers.
/// </summary>
public static class StationJsonSerializer
{
	[method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static Station GetStation(this System.Text.Json.JsonElement element)
	{
		// Wraps the internal JSON constructor, so callers outside the assembly can still build a
		// Station from a JsonElement.
		return new Station(element);
	}

	[method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static Station GetStation(this System.Text.Json.JsonElement element, string propertyName)
	{
		// Looks up propertyName through GetObject and converts the value found with GetStation.
		return element.GetObject(propertyName, GetStation);
	}

	[method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static Station TryGetStation(this System.Text.Json.JsonElement element, string propertyName)
	{
		// Uses TryGetObject for the lookup; how a missing or unsuitable property is handled is
		// decided by that helper.
		return element.TryGetObject(propertyName, GetStation);
	}

	[method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<Station> GetStationArray(this System.Text.Json.JsonElement element)
	{
		// Treats the element itself as the array and converts each item with GetStation.
		return element.GetObjectArray(GetStation);
	}

	[method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<Station> GetStationArray(this System.Text.Json.JsonElement element, string propertyName)
	{
		// Reads the array stored under propertyName, converting each item with GetStation.
		return element.GetObjectArray(propertyName, GetStation);
	}

	[method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<Station> TryGetStationArray(this System.Text.Json.JsonElement element, string propertyName)
	{
		// Try form of the property-name array lookup, delegating to TryGetObjectArray with the
		// same factory.
		return element.TryGetObjectArray(propertyName, GetStation);
	}
}
