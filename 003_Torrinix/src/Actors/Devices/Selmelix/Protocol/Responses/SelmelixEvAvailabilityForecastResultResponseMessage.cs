/*
 * Wraps an EV availability forecast result payload in a response message record and converts it
 * between JSON, XML and objects. The static serializer classes are where parsing begins: they fill
 * in XML defaults and call the internal constructors. Those constructors read the payload from the
 * "result" member and pass the element to the base for the shared message fields. A failed request
 * skips parsing and goes through ForException, which keeps the request and its RequestException.
 * Equality, hashing and member printing defer to the base record, and ToXmlAsync wraps the base
 * attribute and element output in an element named after this type.
 */
#pragma warning disable CS8618 // Non-nullable field is uninitialized. Consider declaring as nullable.
#pragma warning disable CS8601 // Possible null reference assignment.
#pragma warning disable CS8602 // Dereference of a possibly null reference.
#pragma warning disable CS8603 // Possible null reference return.
#pragma warning disable CS8604 // Possible null reference argument.

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Responses
{
	using System;
	using System.Collections.Concurrent;
	using System.Collections.Generic;
	using System.Linq;
	using System.Runtime.CompilerServices;
	using System.Text;
	using System.Text.Json;
	using System.Text.Json.Serialization;
	using System.Threading.Tasks;
	using System.Xml;
	using System.Xml.Serialization;

	using Torrinix;
	using Torrinix.Graph;
	using Torrinix.Messaging;
	using Torrinix.Text.Json;

	using Microsoft.Extensions.DependencyInjection;

	
	
	/// <summary>
	/// Response to an EV availability forecast request, with an
	/// ISelmelixEvAvailabilityForecastResultResponse payload. It is either parsed from JSON or XML, or
	/// built for a failed request through ForException.
	/// </summary>
	[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixEvAvailabilityForecastResultResponseMessage")]
	public sealed record SelmelixEvAvailabilityForecastResultResponseMessage
		: ResponseMessage<ISelmelixEvAvailabilityForecastResultResponse>
		, ISelmelixEvAvailabilityForecastResultResponseMessage
		, IEquatable<SelmelixEvAvailabilityForecastResultResponseMessage>
	{
		/// <summary>
		/// Because base record equality compares this contract, a message of any other type never
		/// equals this one, even when every field matches.
		/// </summary>
		protected override Type EqualityContract { get; } = typeof(SelmelixEvAvailabilityForecastResultResponseMessage);

		/// <summary>
		/// Private, so ForException is the only way to build the error form; no payload is parsed
		/// in this case.
		/// </summary>
		private SelmelixEvAvailabilityForecastResultResponseMessage(
			IRequestMessage request, 
			RequestException error) 
		: base(request, error) 
		{ }

		/// <summary>
		/// Accepts the concrete RequestMessage and passes it on as IRequestMessage, together with
		/// the exception.
		/// </summary>
		public static SelmelixEvAvailabilityForecastResultResponseMessage ForException(
			RequestMessage request,
			RequestException e)
		{
			return new SelmelixEvAvailabilityForecastResultResponseMessage(request, e);
		}
	
		/// <summary>
		/// The payload is read with the Try form of the "result" lookup rather than the Get form,
		/// and the same json element also goes to the base, which reads the common fields from it.
		/// </summary>
		internal SelmelixEvAvailabilityForecastResultResponseMessage(
			JsonElement json) 
		: base(
			SelmelixEvAvailabilityForecastResultResponseJsonSerializer.TryGetSelmelixEvAvailabilityForecastResultResponse(json , "result"),
			json)
		{ }
		/// <summary>
		/// The "result" lookup uses defaultPrefix, which the base also receives for the common
		/// message fields.
		/// </summary>
		internal SelmelixEvAvailabilityForecastResultResponseMessage(
			XmlElement xmlElement, 
			string defaultPrefix, 
			XmlNamespaceManager nsmgr) 
		: base(
			SelmelixEvAvailabilityForecastResultResponseXmlSerializer.TryGetSelmelixEvAvailabilityForecastResultResponseFromElement(xmlElement , "result", defaultPrefix  , nsmgr),
			xmlElement, 
			defaultPrefix, 
			nsmgr) 
		{ }

		/// <summary>
		/// Adds no members to the JSON output; the result is whatever the base writes.
		/// </summary>
		public override void ToJson(Utf8JsonWriter writer)
		{
			base.ToJson(writer);
		}

		/// <summary>
		/// Start element, then attributes, then child elements, then end element; attributes must
		/// come right after the start tag, so swapping the two middle calls would not produce valid
		/// XML.
		/// </summary>
		public override async ValueTask ToXmlAsync(XmlWriter writer)
		{
			await writer.WriteStartElementAsync(null, "SelmelixEvAvailabilityForecastResultResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
			await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

			await WriteXmlElementsAsync(writer).ConfigureAwait(false);
			
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}

		/// <summary>
		/// Serialized as "_t" in both formats; the constant path-like value identifies this message
		/// type.
		/// </summary>
		[JsonPropertyName("_t")]
		[XmlElement("_t")]
		public override string Type => "Actors/Devices/Selmelix/Protocol/Responses/SelmelixEvAvailabilityForecastResult";

		/// <summary>
		/// Mirrors the generated record format "Name { members }". When PrintMembers writes
		/// nothing, the result is "SelmelixEvAvailabilityForecastResultResponseMessage { }".
		/// </summary>
		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append("SelmelixEvAvailabilityForecastResultResponseMessage");
			builder.Append(" { ");
			if (PrintMembers(builder))
				builder.Append(' ');
			builder.Append('}');
			return builder.ToString();
		}
		/// <summary>
		/// Passes the base result straight through, and ToString uses that result to decide whether
		/// to add the space before the closing brace.
		/// </summary>
		protected override bool PrintMembers(StringBuilder builder)
		{
			return base.PrintMembers(builder);
		}
		
		/// <summary>
		/// Matches Equals, which adds no fields, so hashing is left entirely to the base.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Returns true at once when other is this same instance; otherwise base equality decides,
		/// and it includes the EqualityContract comparison.
		/// </summary>
		public bool Equals(SelmelixEvAvailabilityForecastResultResponseMessage? other)
		{
			return ReferenceEquals(this, other) || base.Equals(other);
		}

		/// <summary>
		/// Copy constructor used by with-expressions; it only forwards to the base copy, as this
		/// type adds no fields.
		/// </summary>
		private SelmelixEvAvailabilityForecastResultResponseMessage(SelmelixEvAvailabilityForecastResultResponseMessage original) : base(original)
		{ }
	};

	/// <summary>
	/// JSON entry points; each overload ends in the internal JsonElement constructor through the
	/// single-element reader.
	/// </summary>
	public static class SelmelixEvAvailabilityForecastResultResponseMessageJsonSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixEvAvailabilityForecastResultResponseMessage GetSelmelixEvAvailabilityForecastResultResponseMessage(this JsonElement element) 
			=> new SelmelixEvAvailabilityForecastResultResponseMessage(element);

		/// <summary>
		/// Looks up propertyName and parses that child with the single-element reader through the
		/// shared GetObject helper.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixEvAvailabilityForecastResultResponseMessage GetSelmelixEvAvailabilityForecastResultResponseMessage(this JsonElement element, string propertyName) 
			=> element.GetObject(propertyName, GetSelmelixEvAvailabilityForecastResultResponseMessage);

		/// <summary>
		/// Same lookup through TryGetObject, the Try counterpart of the helper used above.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixEvAvailabilityForecastResultResponseMessage TryGetSelmelixEvAvailabilityForecastResultResponseMessage(this JsonElement element, string propertyName) 
			=> element.TryGetObject(propertyName, GetSelmelixEvAvailabilityForecastResultResponseMessage);

		/// <summary>
		/// Parses the element as an array, applying the single-element reader to each item through
		/// GetObjectArray.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<SelmelixEvAvailabilityForecastResultResponseMessage> GetSelmelixEvAvailabilityForecastResultResponseMessageArray(this JsonElement element) 
			=> element.GetObjectArray(GetSelmelixEvAvailabilityForecastResultResponseMessage);

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<SelmelixEvAvailabilityForecastResultResponseMessage> GetSelmelixEvAvailabilityForecastResultResponseMessageArray(this JsonElement element, string propertyName) 
			=> element.GetObjectArray(propertyName, GetSelmelixEvAvailabilityForecastResultResponseMessage);

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<SelmelixEvAvailabilityForecastResultResponseMessage> TryGetSelmelixEvAvailabilityForecastResultResponseMessageArray(this JsonElement element, string propertyName) 
			=> element.TryGetObjectArray(propertyName, GetSelmelixEvAvailabilityForecastResultResponseMessage);
	}

	/// <summary>
	/// XML entry points; a null defaultPrefix is replaced with "ns" and a null nsmgr with the
	/// element's DefaultNamespaceManager before any parsing, so callers can leave both out.
	/// </summary>
	public static class SelmelixEvAvailabilityForecastResultResponseMessageXmlSerializer
	{
		/// <summary>
		/// Parses xmlElement itself; the defaults are applied here, so the constructor always
		/// receives a prefix and a namespace manager.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixEvAvailabilityForecastResultResponseMessage GetSelmelixEvAvailabilityForecastResultResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
			=> new SelmelixEvAvailabilityForecastResultResponseMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

		/// <summary>
		/// Resolves the defaults, then passes the prefix, the manager and the single-element reader
		/// to GetObjectFromElement for the child named propertyName.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixEvAvailabilityForecastResultResponseMessage GetSelmelixEvAvailabilityForecastResultResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
			=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixEvAvailabilityForecastResultResponseMessageFromElement);

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixEvAvailabilityForecastResultResponseMessage TryGetSelmelixEvAvailabilityForecastResultResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
			=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixEvAvailabilityForecastResultResponseMessageFromElement);

		/// <summary>
		/// The array forms take the same resolved defaults and use the single-element reader as the
		/// per-item callback.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<SelmelixEvAvailabilityForecastResultResponseMessage> GetSelmelixEvAvailabilityForecastResultResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
			=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixEvAvailabilityForecastResultResponseMessageFromElement);

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<SelmelixEvAvailabilityForecastResultResponseMessage> TryGetSelmelixEvAvailabilityForecastResultResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
			=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixEvAvailabilityForecastResultResponseMessageFromElement);
	}

}
