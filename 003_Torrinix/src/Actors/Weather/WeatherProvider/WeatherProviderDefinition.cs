using System.Collections;
using System.Collections.Immutable;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Weather.WeatherProvider;

/// <summary>
/// Represents a WeatherProviderDefinition.
/// </summary>
[XmlType(
	Namespace = "urn:ieee:std:2030.5:ns",
	TypeName  = "WeatherProviderDefinition")]
public sealed record WeatherProviderDefinition : VirtualActorDefinition, IWeatherProviderDefinition {
	/// <summary>
	/// The number of days of forecast that should be retrieved. Recommended maximum of 16 days.
	/// </summary>
	[XmlElement("daysFc")]
	[JsonPropertyName("daysFc")]
	public int DaysOfForecast { get; init; }

	/// <summary>
	/// A value representing how often the query for this weather provider should be performed
	/// </summary>
	[XmlElement("freq")]
	[JsonPropertyName("freq")]
	public Frequency Frequency { get; init; }

	/// <summary>
	/// A value which is relative to the frequency. Value is displayed in days if the frequency is Daily, hours if the frequency is Hourly, and minutes if the frequency is Minutely.
	/// </summary>
	[XmlElement("freqValue")]
	[JsonPropertyName("freqValue")]
	public int FrequencyValue { get; init; }

	/// <summary>
	/// The last date that the forecast was returned
	/// </summary>
	[XmlElement("lastForecastDate")]
	[JsonPropertyName("lastForecastDate")]
	public DateTimeOffset? LastForecastDate { get; init; }

	/// <summary>
	/// A collection of parameters that should be used to query for this weather provider. If the collection is empty all parameters will be used.
	/// </summary>
	[XmlElement("parameters")]
	[JsonPropertyName("parameters")]
	public IReadOnlyList<WeatherParameter> Parameters { get; init; }

	/// <summary>
	/// The forecast should be recalculated any time that the effective time of the reminder arrives, even if the data has not changed
	/// </summary>
	[XmlElement("reminder")]
	[JsonPropertyName("reminder")]
	public int ReminderInMinutes { get; init; }

	/// <summary>
	/// The number of weather stations to retrieve information for when querying.
	/// </summary>
	[XmlElement("stationsPq")]
	[JsonPropertyName("stationsPq")]
	public int StationsPerQuery { get; init; }
	
	/// <summary>
	/// If true the Weather property will return mock data instead of AccuWeather. If false accuWeather will be queried.
	/// </summary>
	[XmlElement("useMockData")]
	[JsonPropertyName("useMockData")]
	public bool? UseMockData { get; init; }
	
	
	/// <inheritdoc />
	protected override global::System.Type EqualityContract => typeof(WeatherProviderDefinition);

	/// <inheritdoc />
	public bool Equals(WeatherProviderDefinition? other) =>
		other is { } o && base.Equals((VirtualActorDefinition)o) &&
		(DaysOfForecast, Frequency, FrequencyValue, LastForecastDate, ReminderInMinutes, StationsPerQuery, UseMockData) == (o.DaysOfForecast, o.Frequency, o.FrequencyValue, o.LastForecastDate, o.ReminderInMinutes, o.StationsPerQuery, o.UseMockData) &&
		Parameters.AreSequenceEqual(o.Parameters);

	/// <inheritdoc />
	public override int GetHashCode() => base.GetHashCode() * 0x1000193 + ((IStructuralEquatable)(DaysOfForecast, Frequency, FrequencyValue, LastForecastDate, ReminderInMinutes, StationsPerQuery, UseMockData)).GetHashCode(StructuralComparisons.StructuralEqualityComparer) + Parameters.GetSequentalHashCode();

	/// <inheritdoc />
	public override string ToString() {
		var sb = new StringBuilder();
		sb.Append("WeatherProviderDefinition");
		sb.Append(" { ");
		// This override of PrintMembers always returns true, so the space before the closing brace
		// is always written, giving "WeatherProviderDefinition { Name = ..., DaysOfForecast = 7,
		// ... }".
		if (PrintMembers(sb))
			sb.Append(' ');
		sb.Append('}');
		return sb.ToString();
	}

	/// <inheritdoc />
	protected override bool PrintMembers(StringBuilder builder) {
		// The comma is added only when the base class printed something, so no separator leads the
		// list.
		if (base.PrintMembers(builder))
			builder.Append(", ");
		builder.Append(nameof(DaysOfForecast));
		builder.Append(" = ");
		builder.Append(DaysOfForecast.ToString());
		builder.Append(", ");
		builder.Append(nameof(Frequency));
		builder.Append(" = ");
		builder.Append(Frequency.ToString());
		builder.Append(", ");
		builder.Append(nameof(FrequencyValue));
		builder.Append(" = ");
		builder.Append(FrequencyValue.ToString());
		builder.Append(", ");
		builder.Append(nameof(LastForecastDate));
		builder.Append(" = ");
		// A null date prints as an empty string.
		builder.Append(LastForecastDate.ToString());
		builder.Append(", ");
		builder.Append(nameof(Parameters));
		builder.Append(" = ");
		// This uses the list's own ToString, which may print its type name rather than its
		// elements.
		builder.Append(Parameters);
		builder.Append(", ");
		builder.Append(nameof(ReminderInMinutes));
		builder.Append(" = ");
		builder.Append(ReminderInMinutes.ToString());
		builder.Append(", ");
		builder.Append(nameof(StationsPerQuery));
		builder.Append(" = ");
		builder.Append(StationsPerQuery.ToString());
		builder.Append(", ");
		builder.Append(nameof(UseMockData));
		builder.Append(" = ");
		// A null value prints as an empty string.
		builder.Append(UseMockData.ToString());
		return true;
	}

	/// <summary>
	/// With-expressions use this copy constructor, so any property added to the record must also be
	/// copied here, or copies will silently drop it.
	/// </summary>
	private WeatherProviderDefinition(WeatherProviderDefinition original) : base(original) {
		DaysOfForecast = original.DaysOfForecast;
		Frequency = original.Frequency;
		FrequencyValue = original.FrequencyValue;
		LastForecastDate = original.LastForecastDate;
		// The list is shared with the original, not copied, so a with-expression reuses the same
		// Parameters instance.
		Parameters = original.Parameters;
		ReminderInMinutes = original.ReminderInMinutes;
		StationsPerQuery = original.StationsPerQuery;
		UseMockData = original.UseMockData;
	}

#pragma warning disable CS1591, CS0108
	/// <summary>
	/// Only the base fields and the nullable options may be left out; the forecast, frequency,
	/// reminder and station counts must always be supplied.
	/// </summary>
	public WeatherProviderDefinition(int daysOfForecast, Frequency frequency, int frequencyValue, string name, IEnumerable<WeatherParameter> parameters, int reminderInMinutes, int stationsPerQuery, string? description = null, IEnumerable<string>? hashTags = null, bool? isRemoved = null, DateTimeOffset? lastForecastDate = null, DateTimeOffset? removedDate = null, bool? useMockData = null) :
		base(name, description, hashTags, isRemoved, removedDate) {
		DaysOfForecast = daysOfForecast;
		Frequency = frequency;
		FrequencyValue = frequencyValue;
		LastForecastDate = lastForecastDate;
		// Taking a snapshot of the caller's sequence means later changes to the source do not
		// affect this definition. Equality compares Parameters element by element, so order
		// matters: [A, B] and [B, A] are not equal.
		Parameters = parameters.ToImmutableArray();
		ReminderInMinutes = reminderInMinutes;
		StationsPerQuery = stationsPerQuery;
		UseMockData = useMockData;
	}

	/// <summary>
	/// Required values use Get readers, while lastForecastDate and useMockData use Try readers and
	/// stay null when absent.
	/// </summary>
	internal WeatherProviderDefinition(JsonElement json) : base(json) {
		DaysOfForecast = json.GetInt32("daysFc");
		Frequency = json.GetFrequency("freq");
		FrequencyValue = json.GetInt32("freqValue");
		LastForecastDate = json.TryGetDateTimeOffset("lastForecastDate");
		Parameters = json.GetWeatherParameterArray("parameters");
		ReminderInMinutes = json.GetInt32("reminder");
		StationsPerQuery = json.GetInt32("stationsPq");
		UseMockData = json.TryGetBoolean("useMockData");
	}

	/// <summary>
	/// Required values use Get readers, while lastForecastDate and useMockData use Try readers and
	/// stay null when absent.
	/// </summary>
	internal WeatherProviderDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) {
		DaysOfForecast = xmlElement.GetInt32FromElement("daysFc", defaultPrefix, nsmgr);
		// The frequency element is looked up with defaultPrefix, so it resolves the same way as the
		// neighbouring elements; keep this in step with how the
		// element is written.
		Frequency = xmlElement.GetFrequencyFromElement("freq", defaultPrefix, nsmgr);
		FrequencyValue = xmlElement.GetInt32FromElement("freqValue", defaultPrefix, nsmgr);
		LastForecastDate = xmlElement.TryGetDateTimeOffsetFromElement("lastForecastDate", defaultPrefix, nsmgr);
		// The parameters element is likewise looked up with defaultPrefix, matching the
		// frequency lookup above.
		Parameters = xmlElement.GetWeatherParameterArrayFromElement("parameters", defaultPrefix, nsmgr);
		ReminderInMinutes = xmlElement.GetInt32FromElement("reminder", defaultPrefix, nsmgr);
		StationsPerQuery = xmlElement.GetInt32FromElement("stationsPq", defaultPrefix, nsmgr);
		UseMockData = xmlElement.TryGetBooleanFromElement("useMockData", defaultPrefix, nsmgr);
	}

	public override void ToJson(Utf8JsonWriter writer) {
		// The base class fields are written first, then this record's fields, using the same
		// property names the JSON constructor reads.
		base.ToJson(writer);
		writer.WriteInt32("daysFc", DaysOfForecast);
		writer.WriteStringEnum("freq", Frequency);
		writer.WriteInt32("freqValue", FrequencyValue);
		// The Safe writers take a nullable value so that an unset lastForecastDate or useMockData
		// can be handled without a separate check here.
		writer.SafeWriteDateTimeOffset("lastForecastDate", LastForecastDate);
		writer.WriteStringEnumArray("parameters", Parameters);
		writer.WriteInt32("reminder", ReminderInMinutes);
		writer.WriteInt32("stationsPq", StationsPerQuery);
		writer.SafeWriteBoolean("useMockData", UseMockData);
	}

	public override async ValueTask ToXmlAsync(XmlWriter writer) {
		// The element name and namespace here must match the XmlType attribute on the record, or
		// documents written here will not map back to this type.
		await writer.WriteStartElementAsync(null, "WeatherProviderDefinition", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	public override async ValueTask WriteXmlElementsAsync(XmlWriter writer) {
		// The base class elements come first, then this record's elements in the same order as the
		// properties are declared.
		await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteInt32ToElementAsync("daysFc", null, null, DaysOfForecast).ConfigureAwait(false);
		await writer.WriteStringEnumToElementAsync("freq", null, null, Frequency).ConfigureAwait(false);
		await writer.WriteInt32ToElementAsync("freqValue", null, null, FrequencyValue).ConfigureAwait(false);
		await writer.SafeWriteDateTimeOffsetToElementAsync("lastForecastDate", null, null, LastForecastDate).ConfigureAwait(false);
		await writer.WriteStringEnumArrayToElementAsync("parameters", null, null, Parameters).ConfigureAwait(false);
		await writer.WriteInt32ToElementAsync("reminder", null, null, ReminderInMinutes).ConfigureAwait(false);
		await writer.WriteInt32ToElementAsync("stationsPq", null, null, StationsPerQuery).ConfigureAwait(false);
		await writer.SafeWriteBooleanToElementAsync("useMockData", null, null, UseMockData).ConfigureAwait(false);
	}
#pragma warning restore CS1591, CS0108
}
