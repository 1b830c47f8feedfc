/*
 * Defines the add-tariff request message, which carries an ITariffRequest payload addressed to an
 * actor, together with extension methods that read it from JSON or XML. Both internal constructors
 * first read the nested payload under the "request" name, then pass the same element to the
 * RequestMessage base for the shared fields. ToNotification turns the request and a response into
 * an AddTariffNotificationMessage for a target actor. The two serializer classes only route
 * single, nullable and array reads through shared helpers to the internal constructors.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Tariffs.Requests
{
	[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddTariffRequestMessage")]
	public sealed record AddTariffRequestMessage : RequestMessage<ITariffRequest>, IAddTariffRequestMessage
	{
		/// <summary>
		/// This is the public way to create a new request. The correlation may be null, and the
		/// source is null when omitted.
		/// </summary>
		public AddTariffRequestMessage(IMessage? correlation, Guid actorId, ITariffRequest request, RequestSource? source = null) : base(correlation, actorId, request, source) { }
		/// <summary>
		/// The payload is parsed from the "request" property before the base constructor reads the
		/// common message fields from the same element.
		/// </summary>
		internal AddTariffRequestMessage(JsonElement json) : base(request: json.GetTariffRequest("request"), json) { }
		/// <summary>
		/// The payload is read from the "request" child element, and then the base reads the common
		/// fields from this element.
		/// </summary>
		internal AddTariffRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(request: xmlElement.GetTariffRequestFromElement("request", defaultPrefix: "", nsmgr), xmlElement, defaultPrefix, nsmgr) { }

		public override void ToJson(Utf8JsonWriter writer)
		{
			base.ToJson(writer);
		}

		public override async ValueTask ToXmlAsync(XmlWriter writer)
		{
			await writer.WriteStartElementAsync(null, "AddTariffRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
			await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}

		/// <summary>
		/// The type tag is written under "_t". The matching notification reports this same string
		/// as its RequestType.
		/// </summary>
		[XmlElement("_t")]
		[JsonPropertyName("_t")]
		public override string Type => "Actors/Tariffs/Requests/AddTariff";

		/// <summary>
		/// Builds the matching notification with this message as its request, so the notification
		/// keeps both the request and the response.
		/// </summary>
		protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
		{
			return new AddTariffNotificationMessage(request: this, response, targetActorId);
		}

		/// <summary>
		/// Follows the record's default layout. When PrintMembers writes nothing and returns false,
		/// the result is "AddTariffRequestMessage { }". Otherwise a space goes after the last
		/// member, before the closing brace.
		/// </summary>
		public override string ToString()
		{
			var builder = new StringBuilder();
			builder.Append("AddTariffRequestMessage");
			builder.Append(" { ");
			if (PrintMembers(builder)) builder.Append(' ');
			builder.Append('}');
			return builder.ToString();
		}

		protected override bool PrintMembers(StringBuilder builder)
		{
			return base.PrintMembers(builder);
		}
	}

	public static class AddTariffRequestMessageJsonSerializer
	{
		/// <summary>
		/// Builds the message from the element itself, which must be the message object, including
		/// its "request" property.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)] public static AddTariffRequestMessage GetAddTariffRequestMessage(this JsonElement element)
		{
			return new(element);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)] public static AddTariffRequestMessage GetAddTariffRequestMessage(this JsonElement element, string propertyName)
		{
			// Reads the named property and converts it with a static lambda. Because the lambda
			// captures nothing, its delegate can be cached and is not allocated again on each
			// call.
			return element.GetObject(propertyName, static (json) => json.GetAddTariffRequestMessage());
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)] public static AddTariffRequestMessage? TryGetAddTariffRequestMessage(this JsonElement element, string propertyName)
		{
			// Nullable form of the property read. The shared TryGetObject helper decides when null
			// is returned.
			return element.TryGetObject(propertyName, static (json) => json.GetAddTariffRequestMessage());
		}
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<AddTariffRequestMessage> GetAddTariffRequestMessageArray(this JsonElement element)
		{
			// Treats the element itself as an array and maps each entry through the single-object
			// reader.
			return element.GetObjectArray(static (json) => json.GetAddTariffRequestMessage());
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<AddTariffRequestMessage> GetAddTariffRequestMessageArray(this JsonElement element, string propertyName)
		{
			return element.GetObjectArray(propertyName, static (json) => json.GetAddTariffRequestMessage());
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<AddTariffRequestMessage>? TryGetAddTariffRequestMessageArray(this JsonElement element, string propertyName)
		{
			return element.TryGetObjectArray(propertyName, static (json) => json.GetAddTariffRequestMessage());
		}
	}

	public static class AddTariffRequestMessageXmlSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)] public static AddTariffRequestMessage GetAddTariffRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		{
			// When no arguments are given, the prefix is "ns" and a namespace manager maps "ns" to
			// the IEEE 2030.5 namespace. A prefix or manager that the caller supplies is kept.
			return new AddTariffRequestMessage(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)] public static AddTariffRequestMessage GetAddTariffRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		{
			// The resolved prefix and manager reach the lambda as parameters, so the nested read
			// uses the same namespace settings as the outer lookup without capturing them.
			return xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xml, prefix, nsmgr) => xml.GetAddTariffRequestMessageFromElement(defaultPrefix: prefix, nsmgr: nsmgr));
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)] public static AddTariffRequestMessage? TryGetAddTariffRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		{
			return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xml, prefix, nsmgr) => xml.GetAddTariffRequestMessageFromElement(defaultPrefix: prefix, nsmgr: nsmgr));
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<AddTariffRequestMessage> GetAddTariffRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		{
			return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xml, prefix, nsmgr) => xml.GetAddTariffRequestMessageFromElement(defaultPrefix: prefix, nsmgr: nsmgr));
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<AddTariffRequestMessage>? TryGetAddTariffRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		{
			return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xml, prefix, nsmgr) => xml.GetAddTariffRequestMessageFromElement(defaultPrefix: prefix, nsmgr: nsmgr));
		}
	}
}
