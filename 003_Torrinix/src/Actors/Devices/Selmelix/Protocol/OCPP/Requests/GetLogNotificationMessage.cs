/*
 * Represents the notification that pairs a get-log request message with its response and the actor
 * it is addressed to, as a sealed record built on NotificationMessage. Instances come from the
 * public constructor, or are rebuilt from JSON or XML through the two static extension classes,
 * whose helpers all end in the internal constructors that hand the element to the base. Writing
 * runs the other way: ToJson leaves the whole body to the base, while ToXmlAsync wraps the base's
 * attributes and elements in an element named after this type in the IEEE 2030.5 namespace.
 * Equality, hashing and printing add no state of their own and defer to the base.
 */
#nullable enable
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

using Torrinix.Messaging;

using Torrinix.Graph;




namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests
{
    /// <summary>
    /// Supporting class to ensure proper round-trip serialization of Message types.
    /// </summary>
    /// <remarks>
    /// Serialization requires types that can be called via reflection.  
    /// This type allows us to specify types with generic types in the serialization without creating actual discrete types in the code.  
    /// It's used in the protocol to define message types that have generic types that can be specified by the user.
    /// </remarks>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GetLogNotificationMessage")]
    public sealed record GetLogNotificationMessage
		: NotificationMessage, IEquatable<GetLogNotificationMessage>
	{
		///<inheritdoc />
		protected override Type EqualityContract => typeof(GetLogNotificationMessage);

		/// <summary>
		/// Primary constructor
		/// </summary>
		public GetLogNotificationMessage(
			IGetLogRequestMessage request,
			IResponseMessage response,
			Guid targetActorId
		) : base(request, response, targetActorId)
		{
		}

		/// <summary>
		/// Internal constructor (JSON)
		/// </summary>
		internal GetLogNotificationMessage(JsonElement json) : base(json) {
		}

		/// <summary>
		/// Internal constructor (XML)
		/// </summary>
		internal GetLogNotificationMessage(XmlElement xmlElement,  string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) {
		}



		/// <inheritdoc />
		public override void ToJson(Utf8JsonWriter writer)
		{
			// Adds nothing of its own, so the JSON form is exactly what NotificationMessage
			// writes, and the JSON constructor reads it back through the base.
			base.ToJson(writer);
		}

		///<inheritdoc />
		public override async ValueTask ToXmlAsync(XmlWriter writer)
		{
			// The default prefix lets the writer bind the urn:ieee:std:2030.5:ns namespace itself,
			// and the element name matches the TypeName in the XmlType attribute, so reading and
			// writing agree on one name.
			await writer.WriteStartElementAsync(default, nameof(GetLogNotificationMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

            // Attributes have to be written before any child element, because an XmlWriter cannot
            // add attributes to an element once its content has started.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
 			await WriteXmlElementsAsync(writer).ConfigureAwait(false);

			// Closes the wrapper opened above, so the base's attributes and elements end up inside
			// a single element.
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}

		
		/// <summary>
		/// Getter-only and constant, so every instance, including one rebuilt from JSON or XML,
		/// reports the same value under the key _rt; it is the same path that GetLogRequestMessage
		/// returns as its Type, which ties this notification to its request kind.
		/// </summary>
		[JsonPropertyName("_rt")]
		[XmlElement("_rt")]
		public override string RequestType { get => "Actors/Devices/Selmelix/Protocol/OCPP/Requests/GetLog"; }

 

		///<inheritdoc />
		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append(nameof(GetLogNotificationMessage));
			builder.Append(" { ");
			// By record convention a true result means members were written, and the extra space
			// keeps them apart from the closing brace: if the base writes "A = 1" the result is
			// "GetLogNotificationMessage { A = 1 }", and if it writes nothing the result is
			// "GetLogNotificationMessage { }".
			if (PrintMembers(builder))
			{
				builder.Append(' ');
			}
			builder.Append('}');
			return builder.ToString();
		}


		///<inheritdoc />
		protected override bool PrintMembers(StringBuilder builder)
		{
			// The type holds no fields of its own, so the printed members are exactly the base's.
			return base.PrintMembers(builder);
		}


        ///<inheritdoc />
        public override int GetHashCode()
        {
            // No fields are added here, so the base hash stays consistent with Equals below, which
            // also leaves the comparison to the base.
            return base.GetHashCode();
        }

        ///<inheritdoc />
        public bool Equals(GetLogNotificationMessage? other)
        {
            // Returns true at once for the same instance; any other value is compared by the base.
            return ReferenceEquals(this, other) || base.Equals(other);
        }


        /// <summary>
        /// Copy constructor
        /// </summary>
        private GetLogNotificationMessage(GetLogNotificationMessage original) : base(original)
        {
        }
	}


	/// <summary>
	/// JSON serialization extensions for <c>GetLogNotificationMessage</c>.
	/// </summary>
	public static class GetLogNotificationMessageJsonSerializer
	{
		/// <summary>
		/// Every helper in this class is a thin wrapper marked for aggressive inlining, and this
		/// overload is the factory the others pass on: it builds the message from the element
		/// itself, not from a parent that holds it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static GetLogNotificationMessage GetGetLogNotificationMessage(this JsonElement element)
		{
			return new GetLogNotificationMessage(element);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static GetLogNotificationMessage GetGetLogNotificationMessage(this JsonElement element, string propertyName)
		{
			// Hands the property name and the factory above to JsonElementExtensions.GetObject,
			// which produces the object from that property.
			return Torrinix.Text.Json.JsonElementExtensions.GetObject(element, propertyName, GetGetLogNotificationMessage);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static GetLogNotificationMessage? TryGetGetLogNotificationMessage(this JsonElement element, string propertyName)
		{
			// The Try form has a nullable result, for a property that may be absent; the lookup
			// itself is done by JsonElementExtensions.TryGetObject.
			return Torrinix.Text.Json.JsonElementExtensions.TryGetObject(element, propertyName, GetGetLogNotificationMessage);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<GetLogNotificationMessage> GetGetLogNotificationMessageArray(this JsonElement element)
		{
			// Treats element itself as the array and builds each item through the same factory,
			// returning a read-only list.
			return Torrinix.Text.Json.JsonElementExtensions.GetObjectArray(element, GetGetLogNotificationMessage);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<GetLogNotificationMessage> GetGetLogNotificationMessageArray(this JsonElement element, string propertyName)
		{
			// Like the overload above, but for the array held in the named property of element.
			return Torrinix.Text.Json.JsonElementExtensions.GetObjectArray(element, propertyName, GetGetLogNotificationMessage);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<GetLogNotificationMessage>? TryGetGetLogNotificationMessageArray(this JsonElement element, string propertyName)
		{
			// The nullable counterpart of the named-property array read.
			return Torrinix.Text.Json.JsonElementExtensions.TryGetObjectArray(element, propertyName, GetGetLogNotificationMessage);
		}
	}

	/// <summary>
	/// XML serialization extensions for <c>GetLogNotificationMessage</c>.
	/// </summary>
	public static class GetLogNotificationMessageXmlSerializer
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static GetLogNotificationMessage GetGetLogNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) {
			// Without an explicit prefix or manager, reads use the IEEE 2030.5 namespace bound to
			// "ns", the same one the writer emits.
			defaultPrefix ??= "ns";
			nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");

			// Builds the message from xmlElement itself with the resolved prefix and manager.
			return new GetLogNotificationMessage(xmlElement, defaultPrefix, nsmgr);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static GetLogNotificationMessage GetGetLogNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		{
			// Each overload repeats the defaults, so the helper and the factory it calls both get
			// a non-null prefix and manager.
			defaultPrefix ??= "ns";
			nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");

			// Passes the property name, the resolved prefix and manager and the factory above to
			// the generic helper; because both values are already filled in, the factory's own
			// defaulting does nothing on this path.
			return System.Xml.Serialization.XmlElementExtensions.GetObjectFromElement<GetLogNotificationMessage>(xmlElement, propertyName, defaultPrefix, nsmgr, GetGetLogNotificationMessageFromElement);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static GetLogNotificationMessage? TryGetGetLogNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		{
			defaultPrefix ??= "ns";
			nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");

			// Nullable result, for a property element that may be absent.
			return System.Xml.Serialization.XmlElementExtensions.TryGetObjectFromElement<GetLogNotificationMessage>(xmlElement, propertyName, defaultPrefix, nsmgr, GetGetLogNotificationMessageFromElement);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<GetLogNotificationMessage> GetGetLogNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		{
			defaultPrefix ??= "ns";
			nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");

			// Builds every item of the named property through the same factory and returns them as
			// a read-only list.
			return System.Xml.Serialization.XmlElementExtensions.GetObjectArrayFromElement<GetLogNotificationMessage>(xmlElement, propertyName, defaultPrefix, nsmgr, GetGetLogNotificationMessageFromElement);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<GetLogNotificationMessage>? TryGetGetLogNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		{
			defaultPrefix ??= "ns";
			nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");

			// The nullable counterpart of the array read above.
			return System.Xml.Serialization.XmlElementExtensions.TryGetObjectArrayFromElement<GetLogNotificationMessage>(xmlElement, propertyName, defaultPrefix, nsmgr, GetGetLogNotificationMessageFromElement);
		}
	}
} // GetLogNotificationMessage
