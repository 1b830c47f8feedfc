using Torrinix;
using Torrinix.Text.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Text;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;



// ****** Begin Class SelmelixDeviceIntervalTelemetry.cs ******
namespace Torrinix.Actors.Devices.Selmelix;
/// <summary>
/// SelmelixDeviceIntervalTelemetry for ZigBee metered data. Timestamped collection of DER derived measurements.
/// </summary>
[XmlType(TypeName="SelmelixDeviceIntervalTelemetry", Namespace="urn:ieee:std:2030.5:ns")]
public sealed record SelmelixDeviceIntervalTelemetry : DeviceTelemetry, ISelmelixDeviceIntervalTelemetry,
		IEquatable<SelmelixDeviceIntervalTelemetry>
{
	private readonly IMetersInInterval _MeterReadings;
	private readonly DateTimeOffset _LocalTime;
	
	protected override Type EqualityContract => typeof(SelmelixDeviceIntervalTelemetry);
	
	/// <summary>
	/// Creates a valid SelmelixDeviceIntervalTelemetry.
	/// </summary>
	public SelmelixDeviceIntervalTelemetry(
			Guid deviceId,
			Guid id,
			DateTimeOffset localTime,
			IMetersInInterval meterReadings,
			long unixTimeMilliseconds): base(deviceId, id, unixTimeMilliseconds)
	{
		MeterReadings = meterReadings;
		LocalTime = localTime;
	}

	/// <summary>
	/// Initializes from json element.
	/// </summary>
    internal SelmelixDeviceIntervalTelemetry(JsonElement json) : base(json)
    {
			LocalTime = json.GetDateTimeOffset("lt");
			MeterReadings = json.GetMetersInInterval("i");
    }
    
    /// <summary>
    /// Initializes from an xml element.
    /// </summary>
    internal SelmelixDeviceIntervalTelemetry(XmlElement xmlElement, string defaultPrefix, 
			XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
			LocalTime = xmlElement.GetDateTimeOffsetFromElement("lt", defaultPrefix, nsmgr);
			MeterReadings = xmlElement.GetMetersInIntervalFromElement("i", defaultPrefix, nsmgr);
    }
    
    /// <summary>
    /// Converts this instance to JSON.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
			base.ToJson(writer);
			writer.WriteObject<IMetersInInterval>("i", MeterReadings);
			writer.WriteDateTimeOffset("lt", LocalTime);
    }
    
    /// <summary>
    /// Writes this instance as XML.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
			await writer.WriteStartElementAsync(null, "SelmelixDeviceIntervalTelemetry", "urn:ieee:std:2030.5:ns").
				ConfigureAwait(false);
			await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
			await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteObjectToElementAsync<IMetersInInterval>("i", null, 
				null, MeterReadings).ConfigureAwait(false);
			await writer.WriteDateTimeOffsetToElementAsync("lt", null, 
				null, LocalTime).ConfigureAwait(false);
    }

    /// <summary>
    /// Collection of aggregated/individual meter readings (or source arrays) for an interval.
    /// </summary>
		[XmlElement(ElementName="i")]
		[JsonPropertyName("i")]
		public IMetersInInterval MeterReadings
		{
			get => _MeterReadings;
			init => _MeterReadings = value;
		}
		
    /// <summary>
    /// Timestamp of starting time of interval (identical to UNIX time in case of GMT+0).
    /// </summary>
		[XmlElement(ElementName="lt")]
		[JsonPropertyName("lt")]
		public DateTimeOffset LocalTime
		{
			get => _LocalTime;
			init => _LocalTime = value;
		}
		
    [XmlElement(ElementName="t")]
    [JsonPropertyName("t")]
    public override DeviceTelemetryType TelemetryType => DeviceTelemetryType.InInterval;
    

    
    public override string ToString()
    {
    	StringBuilder builder = new StringBuilder();
    	builder.Append(nameof(SelmelixDeviceIntervalTelemetry));
    	builder.Append(" { ");
    	if (PrintMembers(builder))
    	{
    		builder.Append(' ');
    	}
    	builder.Append('}');
    	return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
    	if (base.PrintMembers(builder))
    	{
    		builder.Append(", ");
    	}
    	builder.Append("MeterReadings = "); builder.Append(MeterReadings);
    	builder.Append(", LocalTime = "); builder.Append(LocalTime.ToString());
    	return true;
    }
    public override int GetHashCode()
    {
    	return (((base.GetHashCode() * -1521134295) + 
    			EqualityComparer<IMetersInInterval>.Default.GetHashCode(_MeterReadings)) * -1521134295) + 
    			EqualityComparer<DateTimeOffset>.Default.GetHashCode(_LocalTime);
    }
    public bool Equals(SelmelixDeviceIntervalTelemetry? other)
    {
    	return ReferenceEquals(this, other) || (base.Equals(other) &&
    			EqualityComparer<IMetersInInterval>.Default.Equals(_MeterReadings, other._MeterReadings) &&
    			EqualityComparer<DateTimeOffset>.Default.Equals(_LocalTime, other._LocalTime));
    }
    
    private SelmelixDeviceIntervalTelemetry(SelmelixDeviceIntervalTelemetry original) : base(original)
    {
    	_MeterReadings = original._MeterReadings;
    	_LocalTime = original._LocalTime;
    }
}
// ****** End Class SelmelixDeviceIntervalTelemetry.cs ******
