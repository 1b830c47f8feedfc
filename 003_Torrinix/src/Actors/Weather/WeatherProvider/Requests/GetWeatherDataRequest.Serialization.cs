using System;
using Torrinix.Graph;
using System.Xml.Serialization;
using System.Text.Json.Serialization;
using System.Collections.Immutable;
using System.Text.Json;
using System.Threading.Tasks;
using Torrinix.Text.Json;
using NotNullAttribute=System.Diagnostics.CodeAnalysis.NotNullAttribute;
using MaybeNullAttribute=System.Diagnostics.CodeAnalysis.MaybeNullAttribute;
using System.Xml;
using Xml = System.Xml.Serialization;
namespace Torrinix.Actors.Weather.WeatherProvider.Requests;
#nullable disable
#pragma warning disable

partial record GetWeatherDataRequest
{
	/// <summary>
	/// This constructor will produce an instance of myself from a JsonElement
	/// </summary>
	/// <param name="json"></param>
	internal GetWeatherDataRequest (JsonElement json)
	{
		// endDate is optional and read with a Try call so an absent value leaves EndDate null; the
		// remaining members are read with Get calls and are treated as required.
		EndDate = json.TryGetDateTimeOffset("endDate");
		Frequency = json.GetFrequency("frequency");
		Parameters = json.GetWeatherParameterArray("parameters");
		StartDate = json.GetDateTimeOffset("startDate");
		StationId = json.GetString("stationId");
		StepValue = json.GetInt32("stepValue");
	}

	/// <summary>
	/// This constructor will produce an instance of myself from an XmlElement
	/// </summary>
	/// <param name="xmlElement"></param>
	/// <param name="defaultPrefix"></param>
	/// <param name="nsmgr"></param>
	internal GetWeatherDataRequest (XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
	{
		// endDate, frequency, parameters, startDate, stationId and stepValue are all looked up
		// with the namespace prefix. Changing this choice
		// changes which elements are found in a namespaced document, so keep the writer and any
		// producers in step with it.
		EndDate = xmlElement.TryGetDateTimeOffsetFromElement("endDate", defaultPrefix, nsmgr);
		Frequency = xmlElement.GetFrequencyFromElement("frequency", defaultPrefix, nsmgr);
		Parameters = xmlElement.GetWeatherParameterArrayFromElement("parameters", defaultPrefix, nsmgr);
		StartDate = xmlElement.GetDateTimeOffsetFromElement("startDate", defaultPrefix, nsmgr);
		StationId = xmlElement.GetStringFromElement("stationId", defaultPrefix, nsmgr);
		StepValue = xmlElement.GetInt32FromElement("stepValue", defaultPrefix, nsmgr);
	}

	/// <summary>
	/// This method will write my concrete type out as JSON
	/// </summary>
	/// <param name="writer"></param>
	public void ToJson (Utf8JsonWriter writer)
	{
		// The Safe writer is used because EndDate may be null; the order of these writes sets the
		// member order in the output.
		writer.SafeWriteDateTimeOffset("endDate", EndDate);
		writer.WriteStringEnum("frequency", Frequency);
		writer.WriteStringEnumArray("parameters", Parameters);
		writer.WriteDateTimeOffset("startDate", StartDate);
		writer.WriteString("stationId", StationId);
		writer.WriteInt32("stepValue", StepValue);
	}

	/// <summary>
	/// This method will perform an asynchronous serialization of my derived object as XML
	/// </summary>
	/// <param name="writer"></param>
	public async ValueTask ToXmlAsync (XmlWriter writer)
	{
		// The root element carries the 2030.5 namespace, while the child elements below are
		// written with null prefix and namespace.
		await writer.WriteStartElementAsync(null, "GetWeatherDataRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <summary>
	/// This method will perform an asynchronous serialization of my derived objects attributes as XML
	/// </summary>
	/// <param name="writer"></param>
	public ValueTask WriteXmlAttributesAsync (XmlWriter writer)
		=> ValueTask.CompletedTask;

	/// <summary>
	/// This method will perform an asynchronous serialization of my derived objects elements as XML
	/// </summary>
	/// <param name="writer"></param>
	public async ValueTask WriteXmlElementsAsync (XmlWriter writer)
	{
		// Element order here fixes the order in the XML output; the XML constructor looks fields
		// up by name, so it does not depend on this order.
		await writer.SafeWriteDateTimeOffsetToElementAsync("endDate", null, null, EndDate).ConfigureAwait(false);
		await writer.WriteStringEnumToElementAsync<Frequency>("frequency", null, null, Frequency).ConfigureAwait(false);
		await writer.WriteStringEnumArrayToElementAsync<WeatherParameter>("parameters", null, null, Parameters).ConfigureAwait(false);
		await writer.WriteDateTimeOffsetToElementAsync("startDate", null, null, StartDate).ConfigureAwait(false);
		await writer.WriteStringToElementAsync("stationId", null, null, StationId).ConfigureAwait(false);
		await writer.WriteInt32ToElementAsync("stepValue", null, null, StepValue).ConfigureAwait(false);
	}
}
