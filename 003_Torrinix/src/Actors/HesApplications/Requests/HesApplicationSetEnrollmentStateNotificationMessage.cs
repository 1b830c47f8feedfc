/*
 * Defines a notification record that carries an enrollment-state request, its response and a
 * target actor id, plus JSON and XML extension readers that rebuild it from parsed documents. All
 * three ways of building it (from live messages, from a JsonElement, from an XmlElement) hand
 * their inputs straight to the NotificationMessage base. The record declares no fields, so all of
 * its state lives in the base. Writing goes out through ToJson and ToXmlAsync. Reading comes back
 * through the extension classes, which call the internal constructors directly or pass the
 * single-element reader as a delegate to the shared object and array helpers.
 */
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications.Requests
{
	/// <summary>
	/// The XML type name and namespace here are the same ones ToXmlAsync writes by hand, so a
	/// change to one must be made to the other.
	/// </summary>
	[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "HesApplicationSetEnrollmentStateNotificationMessage")]
	public sealed record HesApplicationSetEnrollmentStateNotificationMessage : NotificationMessage, System.IEquatable<HesApplicationSetEnrollmentStateNotificationMessage>
	{
		/// <summary>
		/// Record equality compares EqualityContract, so an instance of this type never equals a
		/// plain NotificationMessage or another derived notification, even when every base member
		/// matches.
		/// </summary>
		protected override System.Type EqualityContract => typeof(HesApplicationSetEnrollmentStateNotificationMessage);

		/// <summary>
		/// Builds the notification from live messages; the request record's ToNotification calls
		/// this with itself, the response and the target actor id.
		/// </summary>
		public HesApplicationSetEnrollmentStateNotificationMessage(IHesApplicationSetEnrollmentStateRequestMessage request, IResponseMessage response, System.Guid targetActorId)
			: base(request, response, targetActorId)
		{
		}

		/// <summary>
		/// Internal, so outside code reaches it only through
		/// GetHesApplicationSetEnrollmentStateNotificationMessage in the JSON serializer class.
		/// </summary>
		internal HesApplicationSetEnrollmentStateNotificationMessage(JsonElement json)
			: base(json)
		{
		}

		/// <summary>
		/// Expects the prefix and namespace manager to be resolved already; the XML extension
		/// methods below substitute "ns" and a manager for the IEEE 2030.5 namespace when callers
		/// pass null.
		/// </summary>
		internal HesApplicationSetEnrollmentStateNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
			: base(xmlElement, defaultPrefix, nsmgr)
		{
		}

		public override void ToJson(Utf8JsonWriter writer)
		{
			// The record adds no members, so the JSON is exactly what the base writes.
			base.ToJson(writer);
		}		
	
		public override async System.Threading.Tasks.ValueTask ToXmlAsync(XmlWriter writer)
		{
			// A null prefix lets XmlWriter reuse a prefix already bound to the namespace in scope,
			// or declare the namespace itself.
			await writer.WriteStartElementAsync(prefix: null, "HesApplicationSetEnrollmentStateNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
			// Attributes must come before child elements, because XmlWriter throws once an
			// attribute follows element content.
			await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}
	
		/// <summary>
		/// Holds the same path string as the request record's Type, which ties a notification back
		/// to the kind of request that produced it; it is serialized as "_rt".
		/// </summary>
		[JsonPropertyName("_rt")]
		[XmlElement("_rt")]
		public override string RequestType => "Actors/HesApplications/Requests/HesApplicationSetEnrollmentState";

		public override string ToString()
		{
			// For a base that prints "Id = 5", the result is
			// "HesApplicationSetEnrollmentStateNotificationMessage { Id = 5 }"; when nothing is
			// printed, it is "HesApplicationSetEnrollmentStateNotificationMessage { }".
			var builder = new System.Text.StringBuilder();
			builder.Append(nameof(HesApplicationSetEnrollmentStateNotificationMessage));
			builder.Append(" { ");
			// The space before the closing brace is added only when PrintMembers reports that it
			// wrote something.
			if (PrintMembers(builder))
			{
				builder.Append(' ');
			}
			builder.Append('}');
			return builder.ToString();
		}

		/// <summary>
		/// Adds nothing to the base output; its return value decides the spacing in ToString.
		/// </summary>
		protected override bool PrintMembers(System.Text.StringBuilder builder)
		{
			return base.PrintMembers(builder);
		}

		public override int GetHashCode()
		{
			// The hash comes from the base alone, which matches Equals relying on base equality.
			return base.GetHashCode();
		}

		public bool Equals(HesApplicationSetEnrollmentStateNotificationMessage other)
		{
			// Compares the same instance cheaply, then falls back to base equality, which covers
			// the EqualityContract check and the base members.
			return ReferenceEquals(this, other) || base.Equals(other);
		}

		/// <summary>
		/// The record's clone uses this copy constructor for with-expressions; it can be private
		/// because the record is sealed.
		/// </summary>
		private HesApplicationSetEnrollmentStateNotificationMessage(HesApplicationSetEnrollmentStateNotificationMessage original)
			: base(original)
		{
		}
	}	

	/// <summary>
	/// These JSON readers all rest on the single-element reader, which the other five pass as a
	/// delegate to the Torrinix.Text.Json helpers.
	/// </summary>
	public static class HesApplicationSetEnrollmentStateNotificationMessageJsonSerializer
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static Torrinix.Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateNotificationMessage GetHesApplicationSetEnrollmentStateNotificationMessage(this System.Text.Json.JsonElement element)
		{
			// Treats the element itself as the message, with no property lookup.
			return new Torrinix.Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateNotificationMessage(element);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static Torrinix.Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateNotificationMessage GetHesApplicationSetEnrollmentStateNotificationMessage(this System.Text.Json.JsonElement element, string propertyName)
		{
			// Looks up propertyName and converts it with the single-element overload.
			return element.GetObject(propertyName, GetHesApplicationSetEnrollmentStateNotificationMessage);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static Torrinix.Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateNotificationMessage? TryGetHesApplicationSetEnrollmentStateNotificationMessage(this System.Text.Json.JsonElement element, string propertyName)
		{
			// The result is nullable, unlike
			// GetHesApplicationSetEnrollmentStateNotificationMessage with a property name.
			return element.TryGetObject(propertyName, GetHesApplicationSetEnrollmentStateNotificationMessage);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateNotificationMessage> GetHesApplicationSetEnrollmentStateNotificationMessageArray(this System.Text.Json.JsonElement element)
		{
			// Reads the element itself as an array, converting each item with the single-element
			// reader.
			return element.GetObjectArray(GetHesApplicationSetEnrollmentStateNotificationMessage);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateNotificationMessage> GetHesApplicationSetEnrollmentStateNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName)
		{
			// Same as the overload above, but reads the array stored under propertyName.
			return element.GetObjectArray(propertyName, GetHesApplicationSetEnrollmentStateNotificationMessage);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateNotificationMessage>? TryGetHesApplicationSetEnrollmentStateNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName)
		{
			// The nullable list result separates this from the non-Try array reader.
			return element.TryGetObjectArray(propertyName, GetHesApplicationSetEnrollmentStateNotificationMessage);
		}
	}
	
	/// <summary>
	/// Each XML reader resolves a null prefix to "ns" and a null manager to one that binds "ns" to
	/// the IEEE 2030.5 namespace, then parses.
	/// </summary>
	public static class HesApplicationSetEnrollmentStateNotificationMessageXmlSerializer
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static Torrinix.Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateNotificationMessage GetHesApplicationSetEnrollmentStateNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
		{
			// The default manager always binds "ns", whatever defaultPrefix the caller gives; for
			// example, defaultPrefix "p" with nsmgr null passes prefix "p" together with a manager
			// that binds "ns".
			return new Torrinix.Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateNotificationMessage(xmlElement, defaultPrefix  ?? "ns", nsmgr  ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static Torrinix.Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateNotificationMessage GetHesApplicationSetEnrollmentStateNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
		{
			// Resolves the defaults first, then passes the single-element reader to
			// GetObjectFromElement to convert the child named propertyName.
			return xmlElement.GetObjectFromElement<Torrinix.Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), GetHesApplicationSetEnrollmentStateNotificationMessageFromElement);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static Torrinix.Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateNotificationMessage? TryGetHesApplicationSetEnrollmentStateNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
		{
			// Resolves the same defaults, and its result is nullable.
			return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix  ?? "ns", nsmgr  ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), GetHesApplicationSetEnrollmentStateNotificationMessageFromElement);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateNotificationMessage> GetHesApplicationSetEnrollmentStateNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
		{
			// Resolves the same defaults, then converts each matching item with the single-element
			// reader.
			return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), GetHesApplicationSetEnrollmentStateNotificationMessageFromElement);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateNotificationMessage>? TryGetHesApplicationSetEnrollmentStateNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
		{
			// Nullable list variant of the array reader above, with the same default resolution.
			return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), GetHesApplicationSetEnrollmentStateNotificationMessageFromElement);
		}
	}
}
