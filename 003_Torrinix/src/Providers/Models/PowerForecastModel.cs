/*
 * Holds a DER power forecast as an immutable record: a list of forecast points and an update
 * timestamp, and converts it to and from JSON and XML. Reading goes through the internal
 * constructors, which the extension methods in the two static serializer classes call. The XML
 * readers first fill in the prefix "ns" and a namespace manager bound to urn:ieee:std:2030.5:ns.
 * Writing goes through ToJson or ToXmlAsync, and both emit forecast before timestamp. Equality
 * compares the timestamp and the forecast points position by position.
 */
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Providers.Models;

/// <summary>
/// Device DER power forecast.
/// </summary>
[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "PowerForecastModel")]
public sealed record PowerForecastModel : IPowerForecastModel
{
    /// <summary>
    /// Builds the model from a JSON object by reading its "forecast" array and "timestamp" number;
    /// PowerForecastModelJsonSerializer calls it for each object it reads.
    /// </summary>
    internal PowerForecastModel(JsonElement json)
    {
        Forecast = json.GetPowerForecastPointArray("forecast");
        Timestamp = json.GetInt64("timestamp");
    }

    /// <param name="defaultPrefix">Generally `ns` or null.</param>
    /// <param name="nsmgr">Namespace manager used to resolve the element names.</param>
    internal PowerForecastModel(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // The forecast and the timestamp are both looked up with defaultPrefix.
        // Changing either one changes which element names resolve.
        Forecast = xmlElement.GetPowerForecastPointArrayFromElement("forecast", defaultPrefix, nsmgr);
        Timestamp = xmlElement.GetInt64FromElement("timestamp", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// The points are collected into an ImmutableArray, so later changes to the caller's collection
    /// do not show through Forecast.
    /// </summary>
    public PowerForecastModel(IEnumerable<IPowerForecastPoint> forecast, long timestamp)
    {
        Forecast = forecast.ToImmutableArray();
        Timestamp = timestamp;
    }

    /// <summary>
    /// Writes only the two properties and no start or end object, so the caller must already have
    /// opened the JSON object this record belongs to.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteObjectArray("forecast", Forecast);
        writer.WriteInt64("timestamp", Timestamp);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace match the XmlType attribute on this record, so what is
        // written here can be read back by the XML constructor.
        await writer.WriteStartElementAsync(null, "PowerForecastModel", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // Attributes must be written before any child content of an element, so this call has to
        // stay ahead of WriteXmlElementsAsync.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The record has no XML attributes, so this returns a completed task and the attribute step in
    /// ToXmlAsync adds nothing to the output.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => ValueTask.CompletedTask;

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // The forecast points are written first and the timestamp second, the same order ToJson
        // uses.
        await writer.WriteObjectArrayToElementAsync("forecast", null, null, Forecast).ConfigureAwait(false);
        await writer.WriteInt64ToElementAsync("timestamp", null, null, Timestamp).ConfigureAwait(false);
    }

    /// <summary>
    ///     DER average power output over the time period.
    /// </summary>
    [JsonPropertyName("forecast")]
    [XmlElement("forecast")]
    public IReadOnlyList<IPowerForecastPoint> Forecast { get; init; }

    /// <summary>
    ///     Forecast update timestamp in seconds since epoch.
    /// </summary>
    [JsonPropertyName("timestamp")]
    [XmlElement("timestamp")]
    public long Timestamp { get; init; }

    #region Equality members

    /// <summary>
    /// Determines whether the specified object is equal to the current object.
    /// </summary>
    /// <param name="other">The object to compare with the current object.</param>
    /// <returns>
    /// <c>true</c> if the specified object is equal to the current object; otherwise, <c>false</c>.
    /// </returns>
    public bool Equals(PowerForecastModel? other)
    {
        // The cheap timestamp check runs first and short-circuits. Forecast must then match point
        // by point in the same order, so two models with the same points in a different order are
        // not equal.
        return other is not null &&
               Timestamp == other.Timestamp &&
               Forecast.AreSequenceEqual(other.Forecast, null);
    }

    /// <summary>
    /// Returns the hash code for this instance.
    /// </summary>
    /// <returns>
    /// A hash code for the current object.
    /// </returns>
    public override int GetHashCode()
        => Timestamp.GetHashCode() + Forecast.GetSequentalHashCode();
    #endregion
}

/// <summary>
/// JSON entry points: each overload either uses the element itself or looks up a named property,
/// and then hands every object it reaches to the JSON constructor.
/// </summary>
public static class PowerForecastModelJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PowerForecastModel GetPowerForecastModel(this JsonElement element) => new PowerForecastModel(element);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PowerForecastModel GetPowerForecastModel(this JsonElement element, string propertyName)
		=> element.GetObject(propertyName, element => element.GetPowerForecastModel());

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PowerForecastModel? TryGetPowerForecastModel(this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName, element => element.GetPowerForecastModel());

	/// <summary>
	/// Treats the element itself as an array and reads each item as one model; the named overload
	/// below does the same for the array under propertyName.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<PowerForecastModel> GetPowerForecastModelArray(this JsonElement element)
		=> (IReadOnlyList<PowerForecastModel>)element.GetObjectArray(element => element.GetPowerForecastModel());

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<PowerForecastModel> GetPowerForecastModelArray(this JsonElement element, string propertyName)
		=> (IReadOnlyList<PowerForecastModel>)element.GetObjectArray(propertyName, element => element.GetPowerForecastModel());

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<PowerForecastModel>? TryGetPowerForecastModelArray(this JsonElement element, string propertyName)
		=> (IReadOnlyList<PowerForecastModel>?)element.TryGetObjectArray(propertyName, element => element.GetPowerForecastModel());
}

/// <summary>
/// The XML entry points fill in the defaults once before reading. With no arguments, names resolve
/// under the prefix "ns" bound to urn:ieee:std:2030.5:ns, and the same prefix and manager are
/// passed down to every nested model.
/// </summary>
public static class PowerForecastModelXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PowerForecastModel GetPowerForecastModelFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> new PowerForecastModel(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	/// <summary>
	/// Resolves the defaults and passes them, together with GetPowerForecastModelFromElement as the
	/// per-item reader, to the generic helper that finds the child named propertyName.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PowerForecastModel GetPowerForecastModelFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetPowerForecastModelFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PowerForecastModel? TryGetPowerForecastModelFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetPowerForecastModelFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<PowerForecastModel> GetPowerForecastModelArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> (IReadOnlyList<PowerForecastModel>)xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetPowerForecastModelFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<PowerForecastModel>? TryGetPowerForecastModelArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> (IReadOnlyList<PowerForecastModel>?)xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetPowerForecastModelFromElement);
}
