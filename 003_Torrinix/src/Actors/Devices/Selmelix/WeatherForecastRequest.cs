/*
 * Carries one required request identifier between C# objects, JSON and XML. The structure matches
 * SelmelixGetRequest: a public constructor, internal JSON and XML constructors reached through the
 * static reader classes, and ToJson/ToXmlAsync for writing. The difference is that reading uses
 * the non-Try string readers and writing uses the plain writers, because the field must be
 * present.
 */
using TorrinixId = System.String;
using Torrinix.Graph;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix
{
	#nullable disable
	#pragma warning disable CS8669
	/// <summary>
	/// The XML type name and namespace are repeated as literals in ToXmlAsync and must match.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute("SelmelixWeatherForecastRequest", Namespace = "urn:ieee:std:2030.5:ns")]
	public sealed record SelmelixWeatherForecastRequest : ISelmelixWeatherForecastRequest
	{
		/// <summary>
		/// No default is given, so callers must supply requestId at construction.
		/// </summary>
		public SelmelixWeatherForecastRequest(string requestId)
		{
			RequestId = requestId;
		}

		/// <summary>
		/// GetString is used here rather than TryGetString, matching the field being required
		/// rather than optional.
		/// </summary>
		internal SelmelixWeatherForecastRequest(System.Text.Json.JsonElement json)
		{
			RequestId = json.GetString("requestId");
		}

		internal SelmelixWeatherForecastRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		{
			RequestId = xmlElement.GetStringFromElement("requestId", defaultPrefix, nsmgr);
		}

		/// <summary>
		/// Only the requestId property is written, with no object wrapper. The caller must already
		/// have a JSON object open, and it ends the object afterward.
		/// </summary>
		public void ToJson(System.Text.Json.Utf8JsonWriter writer)
		{
			writer.WriteString("requestId", this.RequestId);
		}

		/// <summary>
		/// Attributes are written before child elements because XmlWriter allows attributes only
		/// right after the start element.
		/// </summary>
		public async ValueTask ToXmlAsync(XmlWriter writer)
		{
			await writer.WriteStartElementAsync(null, "SelmelixWeatherForecastRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
			await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}

		/// <summary>
		/// There are no attributes, so this returns the completed task without allocating.
		/// </summary>
		public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
		{
			return ValueTask.CompletedTask;
		}

		public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
		{
			// The plain WriteStringToElementAsync is used here, matching the required field, while
			// SelmelixGetRequest uses the Safe form for its optional name.
			await writer.WriteStringToElementAsync("requestId", null, null, RequestId).ConfigureAwait(false);
		}

		/// <summary>
		/// These names must match the "requestId" literals in the constructors and writers, which
		/// read and write by literal rather than by attribute.
		/// </summary>
		[System.Text.Json.Serialization.JsonPropertyNameAttribute("requestId")]
		[System.Xml.Serialization.XmlElementAttribute("requestId")]
		public string RequestId { get; init; }
	}
	/// <summary>
	/// JSON read helpers for SelmelixWeatherForecastRequest. The Try forms make only the enclosing
	/// object optional; requestId is still required inside it.
	/// </summary>
	public static class SelmelixWeatherForecastRequestJsonSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixWeatherForecastRequest GetSelmelixWeatherForecastRequest(this System.Text.Json.JsonElement element) => new SelmelixWeatherForecastRequest(element);

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixWeatherForecastRequest GetSelmelixWeatherForecastRequest(this System.Text.Json.JsonElement element, string propertyName) => JsonElementExtensions.GetObject(element, propertyName, (i) => i.GetSelmelixWeatherForecastRequest());

		/// <summary>
		/// The Try form still builds through the same constructor, which requires requestId
		/// whenever the object is found.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixWeatherForecastRequest TryGetSelmelixWeatherForecastRequest(this System.Text.Json.JsonElement element, string propertyName) => JsonElementExtensions.TryGetObject(element, propertyName, (i) => i.GetSelmelixWeatherForecastRequest());

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<SelmelixWeatherForecastRequest> GetSelmelixWeatherForecastRequestArray(this System.Text.Json.JsonElement element) => JsonElementExtensions.GetObjectArray(element, (i) => i.GetSelmelixWeatherForecastRequest());

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<SelmelixWeatherForecastRequest> GetSelmelixWeatherForecastRequestArray(this System.Text.Json.JsonElement element, string propertyName) => JsonElementExtensions.GetObjectArray(element, propertyName, (i) => i.GetSelmelixWeatherForecastRequest());

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<SelmelixWeatherForecastRequest> TryGetSelmelixWeatherForecastRequestArray(this System.Text.Json.JsonElement element, string propertyName) => JsonElementExtensions.TryGetObjectArray(element, propertyName, (i) => i.GetSelmelixWeatherForecastRequest());

	}
}
