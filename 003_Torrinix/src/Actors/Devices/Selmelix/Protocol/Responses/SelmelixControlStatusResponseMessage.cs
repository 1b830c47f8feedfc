/*
 * Wraps a control status response payload in a response message record that can be read from JSON
 * or XML, built for a failed request, and written back to either format. Parsing starts at the
 * extension methods in the two static serializer classes, which call the internal constructors.
 * Those constructors read the payload from the "result" member and hand the whole element to the
 * base, which reads the common message fields. ForException skips parsing and pairs the request
 * with its RequestException instead. Equality, hashing and member printing add nothing here and
 * defer to the base record.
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

	
	using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

	
	/// <summary>
	/// The XmlType namespace and type name are the same ones ToXmlAsync uses for the element it
	/// writes.
	/// </summary>
	[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixControlStatusResponseMessage")]
	public sealed record SelmelixControlStatusResponseMessage
		: ResponseMessage<IControlStatusResponse>
		, ISelmelixControlStatusResponseMessage
		, IEquatable<SelmelixControlStatusResponseMessage>
	{
		/// <summary>
		/// Record equality compares EqualityContract, so an instance can only be equal to another
		/// instance of this exact type.
		/// </summary>
		protected override Type EqualityContract { get; } = typeof(SelmelixControlStatusResponseMessage);

		/// <summary>
		/// Reached only through ForException; the request and error go to the base, and no payload
		/// is read.
		/// </summary>
		private SelmelixControlStatusResponseMessage(
			IRequestMessage request, 
			RequestException error) 
		: base(request, error) 
		{ }

		/// <summary>
		/// Takes the concrete RequestMessage, which the private constructor accepts as
		/// IRequestMessage.
		/// </summary>
		public static SelmelixControlStatusResponseMessage ForException(
			RequestMessage request,
			RequestException e)
		{
			return new SelmelixControlStatusResponseMessage(request, e);
		}
	
		/// <summary>
		/// The payload comes from the Try form of the "result" lookup, not the Get form; the full
		/// json element is then passed to the base for the shared fields.
		/// </summary>
		internal SelmelixControlStatusResponseMessage(
			JsonElement json) 
		: base(
			ControlStatusResponseJsonSerializer.TryGetControlStatusResponse(json , "result"),
			json)
		{ }
		/// <summary>
		/// Unlike the JSON path, the "result" lookup here gets an empty prefix instead of
		/// defaultPrefix, while the base still receives defaultPrefix and nsmgr for the shared
		/// fields.
		/// </summary>
		internal SelmelixControlStatusResponseMessage(
			XmlElement xmlElement, 
			string defaultPrefix, 
			XmlNamespaceManager nsmgr) 
		: base(
			ControlStatusResponseXmlSerializer.TryGetControlStatusResponseFromElement(xmlElement , "result", ""  , nsmgr),
			xmlElement, 
			defaultPrefix, 
			nsmgr) 
		{ }

		/// <summary>
		/// Writes exactly what the base writes, because this type declares no JSON members of its
		/// own.
		/// </summary>
		public override void ToJson(Utf8JsonWriter writer)
		{
			base.ToJson(writer);
		}

		/// <summary>
		/// Attributes are written before child elements because XML attributes must directly follow
		/// the start tag; the closing call ends the element opened first.
		/// </summary>
		public override async ValueTask ToXmlAsync(XmlWriter writer)
		{
			await writer.WriteStartElementAsync(null, "SelmelixControlStatusResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
			await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

			await WriteXmlElementsAsync(writer).ConfigureAwait(false);
			
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}

		/// <summary>
		/// The type discriminator is serialized as "_t" in both JSON and XML, and its value is a
		/// fixed path-like string for this message type.
		/// </summary>
		[JsonPropertyName("_t")]
		[XmlElement("_t")]
		public override string Type => "Actors/Devices/Selmelix/Protocol/Responses/SelmelixControlStatus";

		/// <summary>
		/// Follows the record ToString shape "Name { members }". The space before '}' is added only
		/// when PrintMembers reports it wrote something, so an empty message prints
		/// "SelmelixControlStatusResponseMessage { }".
		/// </summary>
		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append("SelmelixControlStatusResponseMessage");
			builder.Append(" { ");
			if (PrintMembers(builder))
				builder.Append(' ');
			builder.Append('}');
			return builder.ToString();
		}
		/// <summary>
		/// The base result decides whether ToString adds the space before the closing brace.
		/// </summary>
		protected override bool PrintMembers(StringBuilder builder)
		{
			return base.PrintMembers(builder);
		}
		
		/// <summary>
		/// Hashing comes entirely from the base, which matches Equals adding no fields.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// The reference check returns early when an instance is compared with itself; in every
		/// other case base equality, including the EqualityContract check, decides.
		/// </summary>
		public bool Equals(SelmelixControlStatusResponseMessage? other)
		{
			return ReferenceEquals(this, other) || base.Equals(other);
		}

		/// <summary>
		/// Copy constructor used by with-expressions; there are no fields here, so it only forwards
		/// to the base copy.
		/// </summary>
		private SelmelixControlStatusResponseMessage(SelmelixControlStatusResponseMessage original) : base(original)
		{ }
	};

	/// <summary>
	/// JSON entry points; every overload ends in the JsonElement constructor through the
	/// single-element reader, and they differ only in taking the element itself, a named property,
	/// or an array.
	/// </summary>
	public static class SelmelixControlStatusResponseMessageJsonSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixControlStatusResponseMessage GetSelmelixControlStatusResponseMessage(this JsonElement element) 
			=> new SelmelixControlStatusResponseMessage(element);

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixControlStatusResponseMessage GetSelmelixControlStatusResponseMessage(this JsonElement element, string propertyName) 
			=> element.GetObject(propertyName, GetSelmelixControlStatusResponseMessage);

		/// <summary>
		/// The Try forms go through the TryGet helpers, while the other overloads use the Get
		/// helpers.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixControlStatusResponseMessage TryGetSelmelixControlStatusResponseMessage(this JsonElement element, string propertyName) 
			=> element.TryGetObject(propertyName, GetSelmelixControlStatusResponseMessage);

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<SelmelixControlStatusResponseMessage> GetSelmelixControlStatusResponseMessageArray(this JsonElement element) 
			=> element.GetObjectArray(GetSelmelixControlStatusResponseMessage);

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<SelmelixControlStatusResponseMessage> GetSelmelixControlStatusResponseMessageArray(this JsonElement element, string propertyName) 
			=> element.GetObjectArray(propertyName, GetSelmelixControlStatusResponseMessage);

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<SelmelixControlStatusResponseMessage> TryGetSelmelixControlStatusResponseMessageArray(this JsonElement element, string propertyName) 
			=> element.TryGetObjectArray(propertyName, GetSelmelixControlStatusResponseMessage);
	}

	/// <summary>
	/// XML entry points; a null defaultPrefix becomes "ns" and a null nsmgr becomes the element's
	/// DefaultNamespaceManager, so callers can omit both.
	/// </summary>
	public static class SelmelixControlStatusResponseMessageXmlSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixControlStatusResponseMessage GetSelmelixControlStatusResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
			=> new SelmelixControlStatusResponseMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

		/// <summary>
		/// The property and array overloads resolve the defaults first, then give the shared helper
		/// the resolved prefix, the manager and the single-element reader as the per-item callback.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixControlStatusResponseMessage GetSelmelixControlStatusResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
			=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixControlStatusResponseMessageFromElement);

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixControlStatusResponseMessage TryGetSelmelixControlStatusResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
			=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixControlStatusResponseMessageFromElement);

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<SelmelixControlStatusResponseMessage> GetSelmelixControlStatusResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
			=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixControlStatusResponseMessageFromElement);

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<SelmelixControlStatusResponseMessage> TryGetSelmelixControlStatusResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
			=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixControlStatusResponseMessageFromElement);
	}

}
