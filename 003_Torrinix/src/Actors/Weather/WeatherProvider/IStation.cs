/*
 * Shared vocabulary for the weather provider. It defines a Frequency enum mapped to ISO 8601
 * duration patterns, a station record whose fields are all strings, including distances, elevation
 * and dates, and a WeatherParameter enum mapped to parameter and unit codes.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph;
using System.Runtime.Serialization;

namespace Torrinix.Actors.Weather.WeatherProvider;

[JsonStringEnum]
public enum Frequency
{
	/// <summary>
	/// Each value is an ISO 8601 duration pattern whose {0} takes a count. Months and Minutes both
	/// end in M, and only the T before the time part tells them apart: with 2, P{0}M gives P2M (two
	/// months), while PT{0}M gives PT2M (two minutes).
	/// </summary>
	[EnumMember(Value = "P{0}Y")]
	Years,

	[EnumMember(Value = "P{0}M")]
	Months,

	[EnumMember(Value = "P{0}D")]
	Days,

	[EnumMember(Value = "PT{0}H")]
	Hours,

	[EnumMember(Value = "PT{0}M")]
	Minutes,

	[EnumMember(Value = "PT{0}S")]
	Seconds
}

public interface IStation : IGraphSerializable
{
	string AlternativeIds { get; }

	string EffectiveDistance { get; }

	string Elevation { get; }

	string EndDate { get; }

	string HorizontalDistance { get; }

	string LocationLatLon { get; }

	string Name { get; }

	string StartDate { get; }

	string StationCategory { get; }

	string StationId { get; }

	string StationType { get; }

	string VerticalDistance { get; }

	string WmoId { get; }
}

/// <summary>
/// Each serialized code is a parameter name, a colon and a unit. For example, msl_pressure:hPa
/// pairs mean sea-level pressure with hectopascals, and precip_1h:mm pairs hourly precipitation
/// with millimetres.
/// </summary>
[JsonStringEnum]
public enum WeatherParameter
{
	[EnumMember(Value = "t_mean_2m_1h:C")]
	TemperatureMean2Meter1HourC,

	[EnumMember(Value = "wind_speed_mean_10m_1h:ms")]
	WindSpeedMean10Meter1HourMs,

	[EnumMember(Value = "relative_humidity_mean_2m_1h:p")]
	RelativeHumidityMean2Meter1HourP,

	[EnumMember(Value = "msl_pressure:hPa")]
	MslPressureHpa,

	[EnumMember(Value = "effective_cloud_cover:p")]
	EffectiveCloudCoverP,

	[EnumMember(Value = "dew_point_2m:C")]
	DewPoint2MeterC,

	[EnumMember(Value = "direct_rad_1h:Wh")]
	DirectRad1HourWh,

	[EnumMember(Value = "diffuse_rad_1h:Wh")]
	DiffuseRad1HourWh,

	[EnumMember(Value = "global_rad_1h:Wh")]
	GlobalRad1HourWh,

	[EnumMember(Value = "precip_1h:mm")]
	Precipitation1HourMm,

	[EnumMember(Value = "precip_type:idx")]
	PrecipitationTypeIdx,

	[EnumMember(Value = "snow_melt_1h:mm")]
	SnowMelt1HourMm,

	[EnumMember(Value = "fresh_snow_1h:cm")]
	FreshSnow1HourCm,

	[EnumMember(Value = "snow_depth:cm")]
	SnowDepthCm
}
