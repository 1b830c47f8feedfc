/*
 * A SolarForecastPoint record holds one forecast sample, a long timestamp and an optional double
 * power, and converts it to and from JSON and XML. Reading goes through the internal constructors,
 * which are reached from two static extension classes. These either build a point from an element
 * directly or pass that builder as a delegate to shared helpers that find a named property or
 * array. Writing goes through ToJson and ToXmlAsync. Power is read and written with Try and Safe
 * helpers and Timestamp with plain Get and Write calls, matching their nullable and non-nullable
 * types.
 */
namespace Torrinix.Actors.Devices.Selmelix;


using Torrinix.Graph;
using System.Xml.Serialization;

using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;

using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

/// <summary>
/// The <see cref="SolarForecastPoint"/> is a forecast of future Solar power generation - a time entry with the amount of forecasted generated power
/// </summary>
/// <param name="timestamp">When this forecasted production amount occurs </param>
/// <param name="power">The expected power production</param>
[XmlType( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SolarForecastPoint" )]
public sealed record SolarForecastPoint : ISolarForecastPoint, IGraphSerializable 
{
	/// <inheritdoc/>
	[JsonPropertyName("power")]
	[XmlElement("power")]
	public double? Power { get; init; }
	/// <inheritdoc/>
	[JsonPropertyName("timestamp")]
	[XmlElement("timestamp")]
	public long Timestamp { get; init; }

	/// <inheritdoc cref="SolarForecastPoint(long, double?)"/>
	public SolarForecastPoint( long timestamp, double? power = default )
	{
		Power = power;
		Timestamp = timestamp;
	}

	/// <inheritdoc cref="JsonSerialize.FromJson(JsonElement)"/>
	internal SolarForecastPoint( JsonElement json )
	{
		// Only power uses a Try reader, so its result can land in the nullable property. Timestamp
		// is read with GetInt64, which fits its non-nullable long.
		Power = json.TryGetDouble( "power" );
		Timestamp = json.GetInt64( "timestamp" );
	}

	/// <inheritdoc cref="XmlSerialize.FromXml(XmlReader)"/>
	internal SolarForecastPoint( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
	{
		// The prefix and manager passed in qualify the child names "power" and "timestamp", the
		// same names given in the XmlElement attributes.
		Power = xmlElement.TryGetDoubleFromElement( "power", defaultPrefix, nsmgr );
		Timestamp = xmlElement.GetInt64FromElement( "timestamp", defaultPrefix, nsmgr );
	}

	/// <inheritdoc cref="JsonSerialize.ToJson(Utf8JsonWriter)"/>
	public void ToJson( Utf8JsonWriter writer )
	{
		// The property names here match the JsonPropertyName attributes. SafeWriteDouble takes the
		// nullable Power directly, whereas Timestamp, being a plain long, goes through WriteInt64.
		writer.SafeWriteDouble( "power", Power );
		writer.WriteInt64( "timestamp", Timestamp );
	}
	/// <inheritdoc cref="XmlSerialize.ToXmlAsync(XmlWriter)"/>
	public async ValueTask ToXmlAsync( XmlWriter writer )
	{
		// The prefix is null and the element is placed in the 2030.5 namespace. The name comes
		// from nameof, giving "SolarForecastPoint", which matches the XmlType TypeName.
		await writer.WriteStartElementAsync( null,
			nameof( SolarForecastPoint ), "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );
		// Attributes are written before child elements because XmlWriter does not accept an
		// attribute once content has been written inside the element. If WriteXmlAttributesAsync
		// and WriteXmlElementsAsync are called separately, they need that same order inside an
		// open element.
		await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
		await WriteXmlElementsAsync( writer ).ConfigureAwait( false );
		await writer.WriteEndElementAsync().ConfigureAwait( false );
	}

	/// <inheritdoc cref="XmlSerialize.ToXmlAsync(XmlWriter)"/>
	public ValueTask WriteXmlAttributesAsync( XmlWriter writer )
	{
		// The type declares no XML attributes, so this returns an already completed ValueTask.
		return ValueTask.CompletedTask;
	}

	/// <inheritdoc cref="XmlSerialize.ToXmlAsync(XmlWriter)"/>
	public async ValueTask WriteXmlElementsAsync( XmlWriter writer )
	{
		// Prefix and namespace are null for the child elements, unlike the parent, which names the
		// 2030.5 URI explicitly. The element names match the XmlElement attributes.
		await AsyncXmlElementExtensions.SafeWriteDoubleToElementAsync( writer,
			"power" ,
			null, null, Power ).ConfigureAwait( false );
		await AsyncXmlElementExtensions.WriteInt64ToElementAsync( writer,
			"timestamp" ,
			null, null, Timestamp ).ConfigureAwait( false );
	}
}

/// <summary>
/// Extension methods for reading <see cref="SolarForecastPoint"/> from Json/>
/// </summary>
public static class SolarForecastPointJsonSerializer
{
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static SolarForecastPoint GetSolarForecastPoint( this JsonElement element )
	{
		// This single-argument overload is the JSON entry point. The overloads below pass it as a
		// delegate to the shared helpers.
		return new SolarForecastPoint( element );
	}
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static SolarForecastPoint GetSolarForecastPoint( this JsonElement element, string propertyName )
	{
		// GetObject receives the single-argument reader and applies it to the property named
		// propertyName.
		return element.GetObject( propertyName, GetSolarForecastPoint );
	}
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static SolarForecastPoint? TryGetSolarForecastPoint( this JsonElement element, string propertyName )
	{
		return element.TryGetObject( propertyName, GetSolarForecastPoint );
	}
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<SolarForecastPoint> GetSolarForecastPointArray( this JsonElement element )
	{
		return element.GetObjectArray( GetSolarForecastPoint );
	}
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<SolarForecastPoint> GetSolarForecastPointArray( this JsonElement element, string propertyName )
	{
		return element.GetObjectArray( propertyName, GetSolarForecastPoint );
	}
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<SolarForecastPoint>? TryGetSolarForecastPointArray( this JsonElement element, string propertyName )
	{
		return element.TryGetObjectArray( propertyName, GetSolarForecastPoint );
	}
}

/// <summary>
/// Extension methods for reading <see cref="SolarForecastPoint"/> from Xml/>
/// </summary>
public static class SolarForecastPointXmlSerializer
{
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static SolarForecastPoint GetSolarForecastPointFromElement( this XmlElement xmlElement,
		string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
	{
		// As in the other XML readers, a null defaultPrefix falls back to "ns", and the fallback
		// namespace manager is always built from the literal "ns" for the 2030.5 URI, whatever
		// prefix was given.
		return new SolarForecastPoint( xmlElement,
			defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ) );
	}

	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static SolarForecastPoint GetSolarForecastPointFromElement( this XmlElement xmlElement,
		string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
	{
		// The three-argument overload is passed as the delegate, and the prefix and manager
		// resolved here are forwarded with it.
		return xmlElement.GetObjectFromElement( propertyName,
			defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetSolarForecastPointFromElement );
	}

	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static SolarForecastPoint? TryGetSolarForecastPointFromElement( this XmlElement xmlElement,
		string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
	{
		return xmlElement.TryGetObjectFromElement( propertyName,
			defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetSolarForecastPointFromElement );
	}

	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<SolarForecastPoint> GetSolarForecastPointArrayFromElement( this XmlElement xmlElement,
		string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
	{
		return xmlElement.GetObjectArrayFromElement( propertyName,
			defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetSolarForecastPointFromElement );
	}

	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<SolarForecastPoint>? TryGetSolarForecastPointArrayFromElement( this XmlElement xmlElement,
		string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
	{
		return xmlElement.TryGetObjectArrayFromElement( propertyName,
			defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetSolarForecastPointFromElement );
	}
}
