/*
 * Wraps an IGetLogRequest in a device request message so that it can pass between actors and be
 * written to and read from JSON and XML. On reading, the JSON and XML constructors first decode
 * the nested "request" property or element through the GetLogRequest serializers, then let
 * DeviceRequestMessage read the remaining fields from the same input. On writing, ToJson leaves
 * the whole body to the base, and ToXmlAsync wraps the base's attributes and elements in an
 * element named after this type. Once a response exists, ToNotification turns the request into a
 * GetLogNotificationMessage for a target actor.
 */
#nullable enable
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

using Torrinix.Actors.Devices.Requests;

using Torrinix.Graph;
using Torrinix.Messaging;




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
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GetLogRequestMessage")]
    public sealed record GetLogRequestMessage
		: DeviceRequestMessage<IGetLogRequest>, IGetLogRequestMessage, IDeviceRequestMessage<IGetLogRequest>, IDeviceRequestMessage, IRequestMessage, IMessage, IGraphSerializable, IXmlSerialize, IJsonSerialize, IEquatable<GetLogRequestMessage>
	{
		///<inheritdoc />
		protected override Type EqualityContract => typeof(GetLogRequestMessage);

		/// <summary>
		/// Primary constructor.
		/// </summary>
		public GetLogRequestMessage(
		    IMessage correlation,
		    Guid actorId,
			IGetLogRequest request,
			RequestSource? source = default
		) : base(correlation, actorId, request, source)
		{
		}

		/// <summary>
		/// Internal constructor - for serialization.
		/// </summary>
		internal GetLogRequestMessage(JsonElement json) : base((IGetLogRequest)GetLogRequestJsonSerializer.GetGetLogRequest(json, "request"), json)
		{
		}

		/// <summary>
		/// Internal constructor - for xml serialization
		/// </summary>
		internal GetLogRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base((IGetLogRequest)GetLogRequestXmlSerializer.GetGetLogRequestFromElement(xmlElement, "request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
		{
		}


		/// <inheritdoc />
		public override void ToJson(Utf8JsonWriter writer)
		{
			// The JSON form is the base's alone; the nested request is read back by the JSON
			// constructor from the "request" property.
			base.ToJson(writer);
		}

		///<inheritdoc />
		public override async ValueTask ToXmlAsync(XmlWriter writer)
		{
			// Uses the same element name as the XmlType TypeName and the IEEE 2030.5 namespace,
			// and leaves the prefix to the writer.
			await writer.WriteStartElementAsync(default, nameof(GetLogRequestMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

            // Attributes come before elements, because an XmlWriter cannot write attributes after
            // an element's content has begun.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
 			await WriteXmlElementsAsync(writer).ConfigureAwait(false);

			// Closes the wrapper so that the base's output forms one element.
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}


		/// <summary>
		/// The message type
		/// </summary>
		[JsonPropertyName("_t")]
		[XmlElement("_t")]
		public override string Type { get => "Actors/Devices/Selmelix/Protocol/OCPP/Requests/GetLog"; }



		///<inheritdoc />
		protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
		{
			// Pairs this request with the response and the target actor in a
			// GetLogNotificationMessage; the cast always succeeds because this record implements
			// IGetLogRequestMessage, and the notification's RequestType repeats this message's
			// Type path.
			return new GetLogNotificationMessage((IGetLogRequestMessage)this, response, targetActorId);
		}


		///<inheritdoc />
		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append(nameof(GetLogRequestMessage));
			builder.Append(" { ");
			// As in a record's default ToString, a true result means members were written:
			// "GetLogRequestMessage { A = 1 }" when the base writes "A = 1", and
			// "GetLogRequestMessage { }" when it writes nothing.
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
			// No fields are added here, so only the base's members are printed.
			return base.PrintMembers(builder);
		}


        ///<inheritdoc />
        public override int GetHashCode()
        {
            // Kept in step with Equals, which also leaves the comparison to the base, so equal
            // messages hash alike.
            return base.GetHashCode();
        }

        ///<inheritdoc />
        public bool Equals(GetLogRequestMessage? other)
        {
            // Returns true at once for the same instance; otherwise the base decides.
            return ReferenceEquals(this, other) || base.Equals(other);
        }


        /// <summary>
        /// Copy constructor
        /// </summary>
        private GetLogRequestMessage(GetLogRequestMessage original) : base(original)
        {
        }
	}


	/// <summary>
	/// JSON serialization extensions for <c>GetLogRequestMessage</c>.
	/// </summary>
	public static class GetLogRequestMessageJsonSerializer
	{
		/// <summary>
		/// Every helper in this class is inlined aggressively and funnels into this overload, which
		/// builds the message from the element itself.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static GetLogRequestMessage GetGetLogRequestMessage(this JsonElement element)
		{
			// The JSON constructor expects the nested request under "request" in this same
			// element.
			return new GetLogRequestMessage(element);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static GetLogRequestMessage GetGetLogRequestMessage(this JsonElement element, string propertyName)
		{
			// Reads the named property through JsonElementExtensions.GetObject, with the overload
			// above as the factory.
			return Torrinix.Text.Json.JsonElementExtensions.GetObject(element, propertyName, GetGetLogRequestMessage);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static GetLogRequestMessage? TryGetGetLogRequestMessage(this JsonElement element, string propertyName)
		{
			// Nullable result, for a property that may be absent.
			return Torrinix.Text.Json.JsonElementExtensions.TryGetObject(element, propertyName, GetGetLogRequestMessage);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<GetLogRequestMessage> GetGetLogRequestMessageArray(this JsonElement element)
		{
			// Treats element as the array and converts each item with the same factory.
			return Torrinix.Text.Json.JsonElementExtensions.GetObjectArray(element, GetGetLogRequestMessage);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<GetLogRequestMessage> GetGetLogRequestMessageArray(this JsonElement element, string propertyName)
		{
			// The same, for the array held in the named property.
			return Torrinix.Text.Json.JsonElementExtensions.GetObjectArray(element, propertyName, GetGetLogRequestMessage);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<GetLogRequestMessage>? TryGetGetLogRequestMessageArray(this JsonElement element, string propertyName)
		{
			// The nullable form of the named-property array read.
			return Torrinix.Text.Json.JsonElementExtensions.TryGetObjectArray(element, propertyName, GetGetLogRequestMessage);
		}
	}

	/// <summary>
	/// XML serialization extensions for <c>GetLogRequestMessage</c>.
	/// </summary>
	public static class GetLogRequestMessageXmlSerializer
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static GetLogRequestMessage GetGetLogRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) {
			// Gives a caller without a prefix or namespace manager the same defaults the writer
			// uses, the IEEE 2030.5 namespace under "ns".
			defaultPrefix ??= "ns";
			nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");

			// The XML constructor reads the nested "request" element with this same prefix and
			// manager before the base reads the rest.
			return new GetLogRequestMessage(xmlElement, defaultPrefix, nsmgr);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static GetLogRequestMessage GetGetLogRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		{
			// Each overload resolves the defaults itself, so the helper and the factory share one
			// non-null prefix and manager.
			defaultPrefix ??= "ns";
			nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");

			// Gives the property name, the resolved values and the factory above to the generic
			// helper, which produces the object.
			return System.Xml.Serialization.XmlElementExtensions.GetObjectFromElement<GetLogRequestMessage>(xmlElement, propertyName, defaultPrefix, nsmgr, GetGetLogRequestMessageFromElement);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static GetLogRequestMessage? TryGetGetLogRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		{
			defaultPrefix ??= "ns";
			nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");

			// Nullable result, for a property element that may be absent.
			return System.Xml.Serialization.XmlElementExtensions.TryGetObjectFromElement<GetLogRequestMessage>(xmlElement, propertyName, defaultPrefix, nsmgr, GetGetLogRequestMessageFromElement);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<GetLogRequestMessage> GetGetLogRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		{
			defaultPrefix ??= "ns";
			nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");

			// Builds each item of the named property with the same factory and returns a read-only
			// list.
			return System.Xml.Serialization.XmlElementExtensions.GetObjectArrayFromElement<GetLogRequestMessage>(xmlElement, propertyName, defaultPrefix, nsmgr, GetGetLogRequestMessageFromElement);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<GetLogRequestMessage>? TryGetGetLogRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		{
			defaultPrefix ??= "ns";
			nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");

			// The nullable counterpart of the array read above.
			return System.Xml.Serialization.XmlElementExtensions.TryGetObjectArrayFromElement<GetLogRequestMessage>(xmlElement, propertyName, defaultPrefix, nsmgr, GetGetLogRequestMessageFromElement);
		}
	}
} // GetLogRequestMessage
