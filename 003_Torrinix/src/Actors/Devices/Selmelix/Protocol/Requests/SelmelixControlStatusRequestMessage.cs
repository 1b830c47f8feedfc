/*
 * Defines the control-status request record sent to a Selmelix device, its matching notification
 * record, and extension readers that rebuild the request from JSON or XML. A request wraps an
 * IControlStatusRequest, together with a correlation message, an actor id and an optional source,
 * all held by GrainRequestMessage. When a response arrives, ToNotification packs the request and
 * the response into a SelmelixControlStatusNotificationMessage addressed to a target actor. Both
 * records write XML under their own type name in the IEEE 2030.5 namespace and leave JSON writing
 * to their base types. The "_t" and "_rt" discriminators carry the same path string, tying a
 * notification to the kind of request it answers.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Torrinix.Graph;
using Torrinix.Actors.Requests;
using Torrinix.Messaging;
using Torrinix.Actors.Devices.Selmelix.Protocol;
using Torrinix.Text.Json;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests
{
	#region Serializers

    /// <summary>
    /// JSON readers for SelmelixControlStatusRequestMessage, laid out the same way as the
    /// status-update readers.
    /// </summary>
    public static class SelmelixControlStatusRequestMessageJsonSerializer
    {
        /// <summary>
        /// Single-element reader used as the callback by the overloads below. It calls the internal
        /// JsonElement constructor, which reads the nested "request" property.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixControlStatusRequestMessage GetSelmelixControlStatusRequestMessage(this JsonElement element)
            => new(element);

        /// <summary>
        /// Looks up propertyName and parses its value with the reader above.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixControlStatusRequestMessage GetSelmelixControlStatusRequestMessage(this JsonElement element, string propertyName) 
            => element.GetObject(propertyName, GetSelmelixControlStatusRequestMessage);

        /// <summary>
        /// Nullable variant; the null case is decided by TryGetObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixControlStatusRequestMessage? TryGetSelmelixControlStatusRequestMessage(this JsonElement element, string propertyName) 
            => element.TryGetObject(propertyName, GetSelmelixControlStatusRequestMessage);

        /// <summary>
        /// Reads element itself as an array, parsing each item with the single reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixControlStatusRequestMessage> GetSelmelixControlStatusRequestMessageArray(this JsonElement element)
            => element.GetObjectArray(GetSelmelixControlStatusRequestMessage);

        /// <summary>
        /// Reads the array stored under propertyName.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixControlStatusRequestMessage> GetSelmelixControlStatusRequestMessageArray(this JsonElement element, string propertyName)
            => element.GetObjectArray(propertyName, GetSelmelixControlStatusRequestMessage);

        /// <summary>
        /// Try form of the named-array reader; how a missing property is handled belongs to
        /// TryGetObjectArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixControlStatusRequestMessage> TryGetSelmelixControlStatusRequestMessageArray(this JsonElement element, string propertyName)
            => element.TryGetObjectArray(propertyName, GetSelmelixControlStatusRequestMessage);
    }

    /// <summary>
    /// XML readers for SelmelixControlStatusRequestMessage. They default to the "ns" prefix bound to
    /// the IEEE 2030.5 namespace, the same namespace the message writes in ToXmlAsync.
    /// </summary>
    public static class SelmelixControlStatusRequestMessageXmlSerializer
    {
        /// <summary>
        /// The defaults mirror ToXmlAsync, which writes the element in urn:ieee:std:2030.5:ns. The
        /// fallback manager binds "ns" to that same namespace, so lookups made with the "ns" prefix
        /// resolve to what the writer produces.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixControlStatusRequestMessage GetSelmelixControlStatusRequestMessageFromElement(
            this XmlElement xmlElement,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
            => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Resolves the prefix and the manager, then lets GetObjectFromElement find the child named
        /// propertyName and parse it with the reader above.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixControlStatusRequestMessage GetSelmelixControlStatusRequestMessageFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixControlStatusRequestMessageFromElement);

        /// <summary>
        /// Nullable variant; the null case comes from TryGetObjectFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixControlStatusRequestMessage? TryGetSelmelixControlStatusRequestMessageFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixControlStatusRequestMessageFromElement);

        /// <summary>
        /// Array form: every matched item is parsed with the single-element reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixControlStatusRequestMessage> GetSelmelixControlStatusRequestMessageArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixControlStatusRequestMessageFromElement);

        /// <summary>
        /// Try form of the array reader; how a missing property is handled belongs to
        /// TryGetObjectArrayFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixControlStatusRequestMessage> TryGetSelmelixControlStatusRequestMessageArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixControlStatusRequestMessageFromElement);
    }
	#endregion Serializers

	/// <summary>
	/// Represents the Selmelix control status request.
	/// </summary>
	[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(SelmelixControlStatusRequestMessage))]
	public sealed record SelmelixControlStatusRequestMessage : GrainRequestMessage<IControlStatusRequest>, ISelmelixControlStatusRequestMessage
	{
		/// <summary>
		/// A record's equality checks EqualityContract, so this sealed type is only equal to other
		/// SelmelixControlStatusRequestMessage instances.
		/// </summary>
		protected override Type EqualityContract => typeof(SelmelixControlStatusRequestMessage);

        /// <summary>
        /// Constructor for building a request in code. All state goes to GrainRequestMessage, since
        /// this record declares no fields of its own.
        /// </summary>
        public SelmelixControlStatusRequestMessage(
            IMessage? correlation,
            Guid actorId,
            IControlStatusRequest request,
            RequestSource? source = default)
            : base(correlation, actorId, request, source)
        { }

        /// <summary>
        /// Parses the nested "request" property into an IControlStatusRequest first, then lets the
        /// base constructor read the remaining envelope fields from the same JSON element.
        /// </summary>
        internal SelmelixControlStatusRequestMessage(JsonElement json)
            : base(json.GetControlStatusRequest("request"), json)
        { }

        /// <summary>
        /// The payload is read from the child named "request" with an empty prefix, while the
        /// envelope fields are read by the base with defaultPrefix. Both reads share nsmgr.
        /// </summary>
        internal SelmelixControlStatusRequestMessage(
            XmlElement xmlElement,
            string defaultPrefix,
            XmlNamespaceManager nsmgr)
            : base(xmlElement.GetControlStatusRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
        { }

        /// <summary>
        /// Adds nothing to the base writer, so the JSON shape is whatever GrainRequestMessage
        /// writes.
        /// </summary>
        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // Opens an element named after this record in the 2030.5 namespace. Attributes have to
            // be written right after the start tag and before any child content, which is why
            // WriteXmlAttributesAsync runs before WriteXmlElementsAsync.
            await writer.WriteStartElementAsync(default, nameof(SelmelixControlStatusRequestMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            // Closes the element opened above. Every await uses ConfigureAwait(false), so
            // continuations do not resume on a captured context.
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// The type discriminator.
        /// </summary>
        [XmlElement("_t")]
        [JsonPropertyName("_t")]
        public override string Type => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControlStatus";

        /// <summary>
        /// Called with the response to this request. The new notification keeps a reference to this
        /// request, and its constructor pulls the inner IControlStatusRequest from request.Request.
        /// </summary>
        protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
            => new SelmelixControlStatusNotificationMessage(this, response, targetActorId);

        /// <summary>
        /// Builds the usual record text form. For example, when PrintMembers appends nothing and
        /// returns false, the result is "SelmelixControlStatusRequestMessage { }"; otherwise the
        /// members sit between the braces.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(nameof(SelmelixControlStatusRequestMessage));
            stringBuilder.Append(" { ");
            // A true result means members were appended, so a space is added and the output reads
            // "{ members }".
            if (PrintMembers(stringBuilder))
            {
                stringBuilder.Append(' ');
            }
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }

        /// <summary>
        /// This record has no members of its own to print, so inherited properties come from the
        /// base.
        /// </summary>
        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        /// <summary>
        /// The hash comes only from base state, which keeps it consistent with Equals below, since
        /// Equals also defers to the base.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// The reference check short-circuits on the same instance. Otherwise record equality in
        /// the base compares EqualityContract as well, so an instance of another record type is
        /// never equal to this one.
        /// </summary>
        public bool Equals(SelmelixControlStatusRequestMessage? other)
            => ReferenceEquals(this, other) || base.Equals(other);

        /// <summary>
        /// Copy constructor used by with-expressions; the base copy constructor carries over all
        /// inherited state.
        /// </summary>
        private SelmelixControlStatusRequestMessage(SelmelixControlStatusRequestMessage original) : base(original)
        {
        }
    }

    /// <summary>
    /// Represents control status notification response from the Selmelix.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(SelmelixControlStatusNotificationMessage))]
    public sealed record SelmelixControlStatusNotificationMessage : NotificationMessage<IControlStatusRequest>
    {
        /// <summary>
        /// A record's equality checks EqualityContract, so this sealed type is only equal to other
        /// SelmelixControlStatusNotificationMessage instances.
        /// </summary>
        protected override Type EqualityContract => typeof(SelmelixControlStatusNotificationMessage);

        #region Constructors

        /// <summary>
        /// Pulls the payload from request.Request, so the base receives the originating request,
        /// its IControlStatusRequest, the response and the target actor id.
        /// </summary>
        public SelmelixControlStatusNotificationMessage(
            ISelmelixControlStatusRequestMessage request,
            IResponseMessage response,
            Guid targetActorId)
            : base(request, request.Request, response, targetActorId)
        { }

        /// <summary>
        /// Reads the "request" payload from JSON first, then lets the base read the rest of the
        /// notification.
        /// </summary>
        internal SelmelixControlStatusNotificationMessage(JsonElement json) : base(
            json.GetControlStatusRequest("request"),
            json)
        { }

        /// <summary>
        /// As for the request record, the payload child "request" is read with an empty prefix,
        /// while the base uses defaultPrefix for the rest.
        /// </summary>
        internal SelmelixControlStatusNotificationMessage(
            XmlElement xmlElement,
            string defaultPrefix,
            XmlNamespaceManager nsmgr)
            : base(
                xmlElement.GetControlStatusRequestFromElement("request", "", nsmgr),
                xmlElement,
                defaultPrefix,
                nsmgr)
        { }

        #endregion Constructors

        #region Json Converters

        /// <summary>
        /// Adds nothing to the base JSON writer.
        /// </summary>
        public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

        #endregion Json Converters

        #region Xml Converters

        /// <summary>
        /// Same layout as the request's writer, with the element named after the notification
        /// record.
        /// </summary>
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // Attributes are written immediately after the start tag, before any child elements,
            // as XmlWriter requires.
            await writer.WriteStartElementAsync(default, nameof(SelmelixControlStatusNotificationMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        #endregion Xml Converters

        /// <summary>
        /// The type discriminator.
        /// </summary>
        [XmlElement("_rt")]
		[JsonPropertyName("_rt")]
		public override string RequestType => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControlStatus";

		/// <summary>
		/// Same text form as the request record. For example,
		/// "SelmelixControlStatusNotificationMessage { }" results when PrintMembers writes nothing.
		/// </summary>
		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(nameof(SelmelixControlStatusNotificationMessage));
			stringBuilder.Append(" { ");
			// The space is added only when members were printed, so an empty record shows "{ }".
			if (PrintMembers(stringBuilder))
			{
				stringBuilder.Append(' ');
			}
			stringBuilder.Append('}');
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Declares no members of its own and prints inherited ones through the base.
		/// </summary>
		protected override bool PrintMembers(StringBuilder builder)
		{
			return base.PrintMembers(builder);
		}

		/// <summary>
		/// Derived from base state only, matching Equals below.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// A reference shortcut first, then base record equality, which also compares
		/// EqualityContract.
		/// </summary>
		public bool Equals(SelmelixControlStatusNotificationMessage? other)
			=> ReferenceEquals(this, other) || base.Equals(other);

		/// <summary>
		/// Copy constructor for with-expressions; all state is copied by the base.
		/// </summary>
		private SelmelixControlStatusNotificationMessage(SelmelixControlStatusNotificationMessage original) : base(original)
		{
		}
	}
}
