/*
 * Supplies the JSON and XML readers for NotifyEventRequestMessage. It also defines
 * NotifyEventNotificationMessage, a record that pairs a NotifyEvent request with its response and
 * a target actor id, together with that record's own readers. Each reader class funnels its
 * overloads into one method that calls an internal constructor, and passes that method as a
 * delegate to generic by-name and array helpers. The notification record declares no members
 * besides its request type tag. Equality, hashing, printing and most serialization are therefore
 * inherited from NotificationMessage, and the record only fixes the tag, the XML element name and
 * the constructor wiring.
 */
using System;
using System.IO.Compression;
using System.Buffers;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Security.Principal;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Transactions;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Torrinix;
using Torrinix.Configuration;
using Torrinix.Actors.Requests;
using Torrinix.Logging;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using Torrinix.Actors;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests
{
    /// <summary>
    /// The element-only overload calls the NotifyEventRequestMessage JSON constructor. Every other
    /// overload passes that method to GetObject, TryGetObject, GetObjectArray or TryGetObjectArray,
    /// which handle the lookup by name and the building of lists.
    /// </summary>
    public static class NotifyEventRequestMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static NotifyEventRequestMessage GetNotifyEventRequestMessage(this JsonElement element) => new NotifyEventRequestMessage(element);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static NotifyEventRequestMessage GetNotifyEventRequestMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetNotifyEventRequestMessage);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static NotifyEventRequestMessage TryGetNotifyEventRequestMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetNotifyEventRequestMessage);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<NotifyEventRequestMessage> GetNotifyEventRequestMessageArray(this JsonElement element) => element.GetObjectArray(GetNotifyEventRequestMessage);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<NotifyEventRequestMessage> GetNotifyEventRequestMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetNotifyEventRequestMessage);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<NotifyEventRequestMessage> TryGetNotifyEventRequestMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetNotifyEventRequestMessage);
    } // class NotifyEventRequestMessageJsonSerializer
}
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests
{
    /// <summary>
    /// In every overload a null defaultPrefix becomes "ns", and a null nsmgr becomes one from
    /// DefaultNamespaceManager binding "ns" to urn:ieee:std:2030.5:ns. These defaults are applied
    /// before the constructor or the generic helper is reached.
    /// </summary>
    public static class NotifyEventRequestMessageXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static NotifyEventRequestMessage GetNotifyEventRequestMessageFromElement(
                this XmlElement xmlElement,
                string defaultPrefix = default,
                XmlNamespaceManager nsmgr = default
            )
            => new NotifyEventRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static NotifyEventRequestMessage GetNotifyEventRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetNotifyEventRequestMessageFromElement);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static NotifyEventRequestMessage TryGetNotifyEventRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetNotifyEventRequestMessageFromElement);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<NotifyEventRequestMessage> GetNotifyEventRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetNotifyEventRequestMessageFromElement);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<NotifyEventRequestMessage> TryGetNotifyEventRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetNotifyEventRequestMessageFromElement);
    } // class NotifyEventRequestMessageXmlSerializer
}

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests
{
    /// <summary>
    /// The XmlType name and namespace match the start element that ToXmlAsync writes.
    /// </summary>
    [XmlType("NotifyEventNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record NotifyEventNotificationMessage : NotificationMessage<INotifyEventRequest>, IEquatable<NotifyEventNotificationMessage>
    {
        /// <summary>
        /// Tag naming the kind of request the notification carries, written as "_rt" in JSON and
        /// XML; it is constant for this record.
        /// </summary>
        [JsonPropertyName("_rt")]
        [XmlElement("_rt")]
        public override string RequestType => "Actors/Devices/Selmelix/Protocol/OCPP/Requests/NotifyEvent";
        /// <summary>
        /// Uses the originating request message twice: the message itself as the first argument and
        /// its Request payload as the typed request. The response and the actor id the notification
        /// is for follow.
        /// </summary>
        public NotifyEventNotificationMessage(INotifyEventRequestMessage request, IResponseMessage response, Guid targetActorId)
            : base(request,
                   request: request.Request,
                   response: response,
                   targetActorId: targetActorId
                   )
        { }
        /// <summary>
        /// Rebuilds a notification from JSON: only the nested "request" property is parsed here,
        /// via GetNotifyEventRequest, and the whole element also goes to the base constructor.
        /// </summary>
        internal NotifyEventNotificationMessage(JsonElement json) : base(request: json.GetNotifyEventRequest("request"), json: json) { }
        /// <summary>
        /// The nested request is read with an empty prefix, while defaultPrefix and nsmgr are
        /// forwarded with the element to the base constructor.
        /// </summary>
        internal NotifyEventNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(request: xmlElement.GetNotifyEventRequestFromElement("request", "", nsmgr),
                xmlElement: xmlElement,
                defaultPrefix,
                nsmgr: nsmgr
                ) { }
        /// <summary>
        /// With no members of its own to add, the JSON output is exactly what NotificationMessage
        /// writes.
        /// </summary>
        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }
        /// <summary>
        /// XmlWriter takes attributes only before any child content, so the order is start element,
        /// attributes, child elements, end. Swapping the middle two calls would fail once the base
        /// writes elements.
        /// </summary>
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "NotifyEventNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        /// <summary>
        /// Reproduces the record print layout: "NotifyEventNotificationMessage { X }" when
        /// PrintMembers appends X and returns true. When it returns false the spacer is skipped,
        /// giving "NotifyEventNotificationMessage { }".
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("NotifyEventNotificationMessage");
            builder.Append(" { ");
            if (PrintMembers(builder))
                builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }
        /// <summary>
        /// Delegates entirely to the base, so the printed members are those of NotificationMessage.
        /// </summary>
        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }
        /// <summary>
        /// Hashing and equality defer to the base; with no extra members, equal instances still
        /// hash alike, and ReferenceEquals just shortcuts comparing an instance with itself.
        /// </summary>
        public override int GetHashCode() => base.GetHashCode();
        public bool Equals(NotifyEventNotificationMessage other) => ReferenceEquals(this, other) || base.Equals(other);
        /// <summary>
        /// Names this concrete type so record equality, which compares EqualityContract, keeps this
        /// notification distinct from other notification subtypes with equal base values.
        /// </summary>
        protected override Type EqualityContract => typeof(NotifyEventNotificationMessage);
        /// <summary>
        /// Copy constructor used by record cloning, such as with-expressions.
        /// </summary>
        private NotifyEventNotificationMessage(NotifyEventNotificationMessage original) : base(original) { }
    } // sealed record NotifyEventNotificationMessage : NotificationMessage<INotifyEventRequest>, IEquatable<NotifyEventNotificationMessage>
}
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests
{
    /// <summary>
    /// JSON readers for the notification, built like those for the request message: one parsing
    /// method passed as a delegate to the generic JsonElement helpers for by-name, optional and
    /// list reads.
    /// </summary>
    public static class NotifyEventNotificationMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static NotifyEventNotificationMessage GetNotifyEventNotificationMessage(this JsonElement element) => new NotifyEventNotificationMessage(element);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static NotifyEventNotificationMessage GetNotifyEventNotificationMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetNotifyEventNotificationMessage);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static NotifyEventNotificationMessage TryGetNotifyEventNotificationMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetNotifyEventNotificationMessage);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<NotifyEventNotificationMessage> GetNotifyEventNotificationMessageArray(this JsonElement element) => element.GetObjectArray(GetNotifyEventNotificationMessage);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<NotifyEventNotificationMessage> GetNotifyEventNotificationMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetNotifyEventNotificationMessage);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<NotifyEventNotificationMessage> TryGetNotifyEventNotificationMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetNotifyEventNotificationMessage);
    } // class NotifyEventNotificationMessageJsonSerializer
}
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests
{
    /// <summary>
    /// XML readers for the notification, with the same "ns" prefix and namespace-manager defaults
    /// as the request readers, filled in before any call is made.
    /// </summary>
    public static class NotifyEventNotificationMessageXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static NotifyEventNotificationMessage GetNotifyEventNotificationMessageFromElement(
                this XmlElement xmlElement,
                string defaultPrefix = default,
                XmlNamespaceManager nsmgr = default
            )
            => new NotifyEventNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        /// <summary>
        /// The defaults are resolved here, before being passed on, so the generic helper never
        /// receives a null prefix or manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static NotifyEventNotificationMessage GetNotifyEventNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetNotifyEventNotificationMessageFromElement);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static NotifyEventNotificationMessage TryGetNotifyEventNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetNotifyEventNotificationMessageFromElement);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<NotifyEventNotificationMessage> GetNotifyEventNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetNotifyEventNotificationMessageFromElement);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<NotifyEventNotificationMessage> TryGetNotifyEventNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetNotifyEventNotificationMessageFromElement);
    } // class NotifyEventNotificationMessageXmlSerializer
}
