/*
 * Defines the notification record for a change-availability exchange and the extension methods
 * that rebuild it from JSON or XML. The record adds no data of its own. Its constructors,
 * serializers, hash and equality all pass straight to NotificationMessage. What it adds is its
 * type identity, its XML element name and namespace, and a fixed request-type string. The two
 * static classes turn a JsonElement or XmlElement, or a named property or array inside one, into
 * instances through the record's internal constructors.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests
{
	/// <summary>
	/// The type is sealed and declares no fields, so every override below delegates to the base.
	/// The XmlType namespace matches the one ToXmlAsync writes, so the two must change together.
	/// </summary>
	[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ChangeAvailabilityNotificationMessage")]
	public sealed record ChangeAvailabilityNotificationMessage : NotificationMessage, IEquatable<ChangeAvailabilityNotificationMessage>
	{
		/// <summary>
		/// Returning the exact type makes record equality treat this record as distinct from other
		/// NotificationMessage subtypes whose base members are identical.
		/// </summary>
		protected override Type EqualityContract
		{
			get { return typeof(ChangeAvailabilityNotificationMessage); }
		}

		/// <summary>
		/// Builds the notification from three things, all handed to the base: the request that
		/// caused it, the response to that request, and the actor it is addressed to.
		/// </summary>
		public ChangeAvailabilityNotificationMessage(IChangeAvailabilityRequestMessage request,
				IResponseMessage response,
				Guid targetActorId)
				: base(request, response, targetActorId)
		{
		}

		/// <summary>
		/// Used by the JSON extension methods below; the base reads every member from the element.
		/// </summary>
		internal ChangeAvailabilityNotificationMessage(JsonElement json) : base(json)
		{
		}

		/// <summary>
		/// Used by the XML extension methods, which supply the defaults for the prefix and the
		/// namespace manager before calling here.
		/// </summary>
		internal ChangeAvailabilityNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
				: base(xmlElement, defaultPrefix, nsmgr)
		{
		}

		public override void ToJson(Utf8JsonWriter writer)
		{
			base.ToJson(writer);
		}

		public override async ValueTask ToXmlAsync(XmlWriter writer)
		{
			// The start element must come first, and attributes must be written before child
			// elements, because XmlWriter rejects attributes once element content has begun.
			// WriteEndElementAsync then closes the element opened here.
			await writer.WriteStartElementAsync(null, "ChangeAvailabilityNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
			await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}

		/// <summary>
		/// A constant string, tagged "_rt" in both JSON and XML, naming the request path this
		/// notification belongs to.
		/// </summary>
		[JsonPropertyName("_rt")]
		[XmlElement("_rt")]
		public override string RequestType => "Actors/Devices/Selmelix/Protocol/OCPP/Requests/ChangeAvailability";

		/// <summary>
		/// Follows the record format. With no members printed the result is
		/// "ChangeAvailabilityNotificationMessage { }"; otherwise the members sit between the
		/// braces with one space on each side.
		/// </summary>
		public override string ToString()
		{
			var sb = new StringBuilder();

			sb.Append("ChangeAvailabilityNotificationMessage");

			sb.Append(" { ");
			if (PrintMembers(sb))
			{
				sb.Append(' ');
			}
			sb.Append('}');

			return sb.ToString();
		}

		protected override bool PrintMembers(StringBuilder builder)
		{
			return base.PrintMembers(builder);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// The reference check short-circuits when both sides are the same instance; any other
		/// value, null included, goes to the base comparison.
		/// </summary>
		public bool Equals(ChangeAvailabilityNotificationMessage? other)
		{
			return ReferenceEquals(this, other) || base.Equals(other);
		}
	}

	/// <summary>
	/// Each overload passes a static lambda to the shared JSON helpers, so no closure is allocated
	/// per call. The Try forms return a nullable result where the plain forms return a non-null
	/// one.
	/// </summary>
	public static class ChangeAvailabilityNotificationMessageJsonSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ChangeAvailabilityNotificationMessage GetChangeAvailabilityNotificationMessage(this JsonElement element)
		{
			return new ChangeAvailabilityNotificationMessage(element);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ChangeAvailabilityNotificationMessage GetChangeAvailabilityNotificationMessage(this JsonElement element, string propertyName)
		{
			return element.GetObject(propertyName, static element => element.GetChangeAvailabilityNotificationMessage());
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ChangeAvailabilityNotificationMessage? TryGetChangeAvailabilityNotificationMessage(this JsonElement element, string propertyName)
		{
			return element.TryGetObject(propertyName, static element => element.GetChangeAvailabilityNotificationMessage());
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ChangeAvailabilityNotificationMessage> GetChangeAvailabilityNotificationMessageArray(this JsonElement element)
		{
			return element.GetObjectArray(static element => element.GetChangeAvailabilityNotificationMessage());
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ChangeAvailabilityNotificationMessage> GetChangeAvailabilityNotificationMessageArray(this JsonElement element, string propertyName)
		{
			return element.GetObjectArray(propertyName, static element => element.GetChangeAvailabilityNotificationMessage());
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ChangeAvailabilityNotificationMessage>? TryGetChangeAvailabilityNotificationMessageArray(this JsonElement element, string propertyName)
		{
			return element.TryGetObjectArray(propertyName, static element => element.GetChangeAvailabilityNotificationMessage());
		}
	}

	/// <summary>
	/// Every overload replaces a null prefix with "ns" and a null namespace manager with one taken
	/// from the element. For named properties and arrays it then passes the element-level reader as
	/// the per-item callback.
	/// </summary>
	public static class ChangeAvailabilityNotificationMessageXmlSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ChangeAvailabilityNotificationMessage GetChangeAvailabilityNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null,
				XmlNamespaceManager? nsmgr = null)
		{
			// For example, GetChangeAvailabilityNotificationMessageFromElement(el) with no
			// optional arguments builds the record with prefix "ns" and
			// el.DefaultNamespaceManager().
			return new ChangeAvailabilityNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ChangeAvailabilityNotificationMessage GetChangeAvailabilityNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
				XmlNamespaceManager? nsmgr = null)
		{
			return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(),
					GetChangeAvailabilityNotificationMessageFromElement);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ChangeAvailabilityNotificationMessage? TryGetChangeAvailabilityNotificationMessageFromElement(this XmlElement xmlElement, string propertyName,
				string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		{
			return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(),
					GetChangeAvailabilityNotificationMessageFromElement);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ChangeAvailabilityNotificationMessage> GetChangeAvailabilityNotificationMessageArrayFromElement(this XmlElement xmlElement,
				string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		{
			return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
					nsmgr ?? xmlElement.DefaultNamespaceManager(), GetChangeAvailabilityNotificationMessageFromElement);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ChangeAvailabilityNotificationMessage>? TryGetChangeAvailabilityNotificationMessageArrayFromElement(
				this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
				XmlNamespaceManager? nsmgr = null)
		{
			return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
					nsmgr ?? xmlElement.DefaultNamespaceManager(), GetChangeAvailabilityNotificationMessageFromElement);
		}
	}
}
