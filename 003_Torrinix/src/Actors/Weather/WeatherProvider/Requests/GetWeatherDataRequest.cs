using System;
using System.Xml.Serialization;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;
using System.Collections.Generic;
using System.Collections.Immutable;
using Torrinix.Graph;
namespace Torrinix.Actors.Weather.WeatherProvider.Requests;
#nullable disable
#pragma warning disable

/// <summary>
/// This message is a request from the client to the service provider for the service provider
/// to return a WeatherData resource from its cache.
/// 
///
/// Source: 2030.5-2018  5.4.10.2
/// </summary>
[XmlType("GetWeatherDataRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed partial record GetWeatherDataRequest : IGetWeatherDataRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
	//
	//Ends the query on or before this date.
	//minOccurs:0, maxOccurs:1
	//
	[XmlElement("endDate")]
	[JsonPropertyName("endDate")]
	public DateTimeOffset? EndDate { get; init; }

	//
	//Sample rate, in time, to return the measurements in the WeatherData.
	//Optional. Default is whatever the service provider has configured.
	//minOccurs:1, maxOccurs:1
	//
	[XmlElement("frequency")]
	[JsonPropertyName("frequency")]
	public Frequency Frequency { get; init; }

	//
	//Each requested parameter is an array otherwise the parameter is assumed to be all available.
	//Optional.
	//minOccurs:0, maxOccurs:1
	//
	[XmlElement("parameters")]
	[JsonPropertyName("parameters")]
	public IReadOnlyList<WeatherParameter> Parameters { get; init; }

	//
	//Starts the query at or after this date.
	//minOccurs:1, maxOccurs:1
	//
	[XmlElement("startDate")]
	[JsonPropertyName("startDate")]
	public DateTimeOffset StartDate { get; init; }

	//
	//The stationId from the WeatherStation resource whose data is being requested.
	//minOccurs:1, maxOccurs:1
	//
	[XmlElement("stationId")]
	[JsonPropertyName("stationId")]
	public string StationId { get; init; }

	//
	//Indicate that the retrieved set of WeatherData objects will be sampled at a certain step count.
	//
	[XmlElement("stepValue")]
	[JsonPropertyName("stepValue")]
	public int StepValue { get; init; }

	/// <summary>
	/// Parameters is copied into an immutable array, so later changes to the caller's sequence
	/// cannot alter the request. A null parameters argument throws here, because ToImmutableArray
	/// needs a source, so pass an empty sequence to mean all parameters.
	/// </summary>
	public GetWeatherDataRequest (Frequency frequency, IEnumerable<WeatherParameter> parameters, DateTimeOffset startDate, string stationId, int stepValue, DateTimeOffset? endDate = default)
	{
		EndDate = endDate;
		Frequency = frequency;
		Parameters = parameters.ToImmutableArray();
		StartDate = startDate;
		StationId = stationId;
		StepValue = stepValue;
	}

	/// <summary>
	/// Compares my values with another instance, where the parameters are compared as a sequence
	/// </summary>
	/// <param name="other"></param>
	public bool Equals (GetWeatherDataRequest other)
	{
		// A null other is never equal, which also keeps the tuple comparison below from
		// dereferencing it.
		if (other is null)
			return false;

		// The scalar fields go through a tuple compared structurally, while Parameters is compared
		// element by element in order; a plain reference or default record comparison of the list
		// would treat two requests with the same parameters as different. Any new field must be
		// added both here and to GetHashCode, or equal requests could hash differently.
		return ((IStructuralEquatable)(EndDate, Frequency, StartDate, StationId, StepValue)).Equals((other.EndDate, other.Frequency, other.StartDate, other.StationId, other.StepValue), StructuralComparisons.StructuralEqualityComparer)
			&& Parameters.AreSequenceEqual(other.Parameters, null);
	}

	/// <summary>
	/// Produces a hash code from my values, where the parameters are hashed as a sequence
	/// </summary>
	public override int GetHashCode ()
		=> ((IStructuralEquatable)(EndDate, Frequency, StartDate, StationId, StepValue)).GetHashCode(StructuralComparisons.StructuralEqualityComparer)
			+ Parameters.GetSequentalHashCode();
}
