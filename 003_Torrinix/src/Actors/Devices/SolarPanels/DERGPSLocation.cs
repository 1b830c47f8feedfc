/*
 * Models an IEEE 2030.5 DER GPS position as an immutable record of two text fields and moves it
 * between JSON, XML and object form. The internal constructors read the lat and lon children from
 * a JsonElement or an XmlElement. The companion static class wraps the JSON constructor in
 * extension methods, and ToJson and ToXmlAsync write the same two names back out. Values stay
 * strings throughout, so no numeric parsing or range check happens here.
 */
namespace Torrinix.Actors.Devices.SolarPanels
{
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using Torrinix.Graph;
    using Torrinix.Text.Json;
    #nullable enable

    using System.Text.Json.Serialization;
    using System.Xml.Serialization;
    
	/// <summary>
	/// A 2030.5 DERGPSLocation: the latitude and longitude of a DER.
	/// </summary>
	[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "DERGPSLocation")]
	public sealed record DERGPSLocation : global::Torrinix.Actors.Devices.SolarPanels.IDERGPSLocation, global::Torrinix.Graph.IGraphSerializable
	{
		/// <summary>
		/// These attribute names must stay in step with the literal "lat" and "lon" strings in the
		/// constructors and writers below, which do not read these attributes.
		/// </summary>
		[JsonPropertyName("lat")]
		[XmlElement("lat")]
		public string? Lat { get; init; }

		[JsonPropertyName("lon")]
		[XmlElement("lon")]
		public string? Lon { get; init; }

		public DERGPSLocation(string? lat = null, string? lon = null)
		{
			Lat = lat;
			Lon = lon;
		}
		internal DERGPSLocation(System.Text.Json.JsonElement json)
		{
			Lat = json.TryGetString("lat");
			Lon = json.TryGetString("lon");
		}
		internal DERGPSLocation(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
		{
			Lat = xmlElement.TryGetStringFromElement("lat", defaultPrefix, nsmgr);
			Lon = xmlElement.TryGetStringFromElement("lon", defaultPrefix, nsmgr);
		}
		/// <summary>
		/// Writes only the two properties, not an enclosing object, so the caller must already have
		/// opened a JSON object on the writer.
		/// </summary>
		public void ToJson(System.Text.Json.Utf8JsonWriter writer)
		{
			writer.SafeWriteString("lat", Lat);
			writer.SafeWriteString("lon", Lon);
		}

		public async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
		{
			// Opens the wrapper element in the 2030.5 namespace with no prefix. Attributes have to
			// be written before any child element, so WriteXmlAttributesAsync runs first even
			// though it writes nothing.
			await writer.WriteStartElementAsync(null, "DERGPSLocation", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
			await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}

		public ValueTask WriteXmlAttributesAsync(System.Xml.XmlWriter writer)
		{
			return ValueTask.CompletedTask;
		}
		/// <summary>
		/// Writes lat then lon in that order without a wrapper, so it can also be called inside an
		/// element the caller opened.
		/// </summary>
		public async ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
		{
			await writer.SafeWriteStringToElementAsync("lat", null, null, Lat).ConfigureAwait(false);
			await writer.SafeWriteStringToElementAsync("lon", null, null, Lon).ConfigureAwait(false);
		}
	}
	
	public static class DERGPSLocationJsonSerializer
	{
	    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    public static DERGPSLocation GetDERGPSLocation(this System.Text.Json.JsonElement element) => new DERGPSLocation(element);

	    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    public static DERGPSLocation GetDERGPSLocation(this System.Text.Json.JsonElement element, string? propertyName) => element.GetObject(propertyName, GetDERGPSLocation);

	    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    public static DERGPSLocation TryGetDERGPSLocation(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetDERGPSLocation);

	    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    public static System.Collections.Generic.IReadOnlyList<DERGPSLocation> GetDERGPSLocationArray(this System.Text.Json.JsonElement element) => element.GetObjectArray(GetDERGPSLocation);

	    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    public static System.Collections.Generic.IReadOnlyList<DERGPSLocation> GetDERGPSLocationArray(this System.Text.Json.JsonElement element, string? propertyName) => element.GetObjectArray(propertyName, GetDERGPSLocation);

	    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    public static System.Collections.Generic.IReadOnlyList<DERGPSLocation> TryGetDERGPSLocationArray(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetDERGPSLocation);
	}
}
