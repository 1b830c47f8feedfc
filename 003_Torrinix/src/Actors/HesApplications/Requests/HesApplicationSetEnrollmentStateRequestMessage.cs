/*
 * Defines the request record for setting an HES application's enrollment state, wrapping an
 * IHesApplicationSetEnrollmentStateRequest payload with correlation, actor id and optional source
 * through the GrainRequestMessage base. The payload is the only part this record reads itself:
 * from the "request" property in JSON, or the "request" child element in XML, before the rest of
 * the document goes to the base. ToNotification turns a request and its response into the matching
 * notification record, which carries the same path string. The JSON and XML extension classes
 * rebuild instances the same way the notification's readers do.
 */
using Torrinix.Actors.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications.Requests
{
	/// <summary>
	/// Keep this XML type name and namespace in step with the element that ToXmlAsync writes.
	/// </summary>
	[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "HesApplicationSetEnrollmentStateRequestMessage")]
	public sealed record HesApplicationSetEnrollmentStateRequestMessage : GrainRequestMessage< IHesApplicationSetEnrollmentStateRequest >, IHesApplicationSetEnrollmentStateRequestMessage
	{
		/// <summary>
		/// Record equality compares this contract, so only instances of exactly this type can be
		/// equal.
		/// </summary>
		protected override System.Type EqualityContract => typeof(HesApplicationSetEnrollmentStateRequestMessage);

		/// <summary>
		/// Source is optional and defaults to null; correlation, actorId and request go to the base
		/// unchanged.
		/// </summary>
		public HesApplicationSetEnrollmentStateRequestMessage(IMessage correlation, System.Guid  actorId, IHesApplicationSetEnrollmentStateRequest request, RequestSource? source = null)
			: base(correlation, actorId, request, source)
		{
		}

		/// <summary>
		/// The payload is read from the "request" property inside the base-constructor arguments,
		/// so it exists before the base parses the remaining fields from the same json.
		/// </summary>
		internal HesApplicationSetEnrollmentStateRequestMessage(JsonElement json)
			: base(json.GetHesApplicationSetEnrollmentStateRequest("request"), json)
		{
		}

		/// <summary>
		/// The nested request is read with an empty prefix while sharing nsmgr; the caller's
		/// defaultPrefix reaches only the base.
		/// </summary>
		internal HesApplicationSetEnrollmentStateRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
			: base(xmlElement.GetHesApplicationSetEnrollmentStateRequestFromElement("request", defaultPrefix: "", nsmgr: nsmgr), xmlElement, defaultPrefix, nsmgr)
		{
		}

		public override void ToJson(Utf8JsonWriter writer)
		{
			// There are no members of its own, so the JSON is exactly the base output, which
			// includes the payload.
			base.ToJson(writer);
		}		
	
		public override async System.Threading.Tasks.ValueTask ToXmlAsync(XmlWriter writer)
		{
			// The element name and namespace here must match the XmlType attribute on the record.
			await writer.WriteStartElementAsync(prefix: null, "HesApplicationSetEnrollmentStateRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
			// Attributes go first because XmlWriter throws on an attribute written after child
			// content.
			await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}
	
		/// <summary>
		/// Serialized as "_t" and equal to the notification's RequestType, so the two records share
		/// one path string.
		/// </summary>
		[JsonPropertyName("_t")]
		[XmlElement("_t")]
		public override string Type => "Actors/HesApplications/Requests/HesApplicationSetEnrollmentState";
	
		/// <summary>
		/// Builds a notification from this request and the given response and target; the base
		/// declares this method, so every request type can map to its own notification type.
		/// </summary>
		protected internal override Torrinix.Messaging.NotificationMessage ToNotification(IResponseMessage response, System.Guid targetActorId)
		{
			return new HesApplicationSetEnrollmentStateNotificationMessage(this, response, targetActorId);
		}

		public override string ToString()
		{
			// With base output "ActorId = 1", the result is
			// "HesApplicationSetEnrollmentStateRequestMessage { ActorId = 1 }"; with no output, it
			// is "HesApplicationSetEnrollmentStateRequestMessage { }".
			var builder = new System.Text.StringBuilder();
			builder.Append(nameof(HesApplicationSetEnrollmentStateRequestMessage));
			builder.Append(" { ");
			if (PrintMembers(builder))
			{
				builder.Append(' ');
			}
			builder.Append('}');
			return builder.ToString();
		}

		protected override bool PrintMembers(System.Text.StringBuilder builder)
		{
			// Prints only the base members, and its boolean controls the space before "}".
			return base.PrintMembers(builder);
		}

		public override int GetHashCode()
		{
			// Uses only the base hash, which stays consistent with Equals.
			return base.GetHashCode();
		}

		public bool Equals(HesApplicationSetEnrollmentStateRequestMessage other)
		{
			// Equal only if it is the same instance, or if base equality, which includes the
			// contract check, holds.
			return ReferenceEquals(this, other) || base.Equals(other);
		}

		/// <summary>
		/// Used by the record clone in with-expressions; private is allowed because the record is
		/// sealed.
		/// </summary>
		private HesApplicationSetEnrollmentStateRequestMessage(HesApplicationSetEnrollmentStateRequestMessage original)
			: base(original)
		{
		}
	}	

	/// <summary>
	/// The other JSON readers route through the single-element reader, passed as a delegate.
	/// </summary>
	public static class HesApplicationSetEnrollmentStateRequestMessageJsonSerializer
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static Torrinix.Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateRequestMessage GetHesApplicationSetEnrollmentStateRequestMessage(this System.Text.Json.JsonElement element)
		{
			// Converts the element itself, which must contain the "request" property the internal
			// constructor reads.
			return new Torrinix.Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateRequestMessage(element);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static Torrinix.Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateRequestMessage GetHesApplicationSetEnrollmentStateRequestMessage(this System.Text.Json.JsonElement element, string propertyName)
		{
			// Converts the value under propertyName with the single-element reader.
			return element.GetObject(propertyName, GetHesApplicationSetEnrollmentStateRequestMessage);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static Torrinix.Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateRequestMessage? TryGetHesApplicationSetEnrollmentStateRequestMessage(this System.Text.Json.JsonElement element, string propertyName)
		{
			// Nullable counterpart of the property-name reader.
			return element.TryGetObject(propertyName, GetHesApplicationSetEnrollmentStateRequestMessage);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateRequestMessage> GetHesApplicationSetEnrollmentStateRequestMessageArray(this System.Text.Json.JsonElement element)
		{
			// Converts each item of the element as an array.
			return element.GetObjectArray(GetHesApplicationSetEnrollmentStateRequestMessage);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateRequestMessage> GetHesApplicationSetEnrollmentStateRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName)
		{
			// Converts each item of the array under propertyName.
			return element.GetObjectArray(propertyName, GetHesApplicationSetEnrollmentStateRequestMessage);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateRequestMessage>? TryGetHesApplicationSetEnrollmentStateRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName)
		{
			// Nullable list counterpart of the array reader.
			return element.TryGetObjectArray(propertyName, GetHesApplicationSetEnrollmentStateRequestMessage);
		}
	}
	
	/// <summary>
	/// Every reader replaces a null prefix with "ns" and a null manager with one that binds "ns" to
	/// the IEEE 2030.5 namespace.
	/// </summary>
	public static class HesApplicationSetEnrollmentStateRequestMessageXmlSerializer
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static Torrinix.Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateRequestMessage GetHesApplicationSetEnrollmentStateRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
		{
			// A caller prefix is kept even when the manager is defaulted, and the default manager
			// binds only "ns".
			return new Torrinix.Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateRequestMessage(xmlElement, defaultPrefix  ?? "ns", nsmgr  ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static Torrinix.Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateRequestMessage GetHesApplicationSetEnrollmentStateRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
		{
			// Resolves the defaults, then converts the child named propertyName with the
			// single-element reader.
			return xmlElement.GetObjectFromElement<Torrinix.Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), GetHesApplicationSetEnrollmentStateRequestMessageFromElement);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static Torrinix.Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateRequestMessage? TryGetHesApplicationSetEnrollmentStateRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
		{
			// Same default resolution, with a nullable result.
			return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix  ?? "ns", nsmgr  ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), GetHesApplicationSetEnrollmentStateRequestMessageFromElement);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateRequestMessage> GetHesApplicationSetEnrollmentStateRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
		{
			// Resolves the defaults once, then converts each item with the single-element reader.
			return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), GetHesApplicationSetEnrollmentStateRequestMessageFromElement);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateRequestMessage>? TryGetHesApplicationSetEnrollmentStateRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
		{
			// Nullable list variant of the array reader, with the same defaults.
			return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), GetHesApplicationSetEnrollmentStateRequestMessageFromElement);
		}
	}
}
