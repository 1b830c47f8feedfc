/*
 * Defines the notification for a remove-transaction request, which carries the request's
 * transaction definition as its payload, along with its JSON and XML readers. It is built in code
 * from a request and its response, or read back from JSON or XML, where the transaction definition
 * sits under "request" and the remaining element goes to NotificationMessage. Writing XML wraps
 * the base attributes and elements in a RemoveTransactionNotificationMessage element, and the
 * fixed RequestType names the request kind under "_rt". The static readers cover a single message,
 * a named property and arrays, with default values for the XML prefix and namespace manager.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Text;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Requests {
    [XmlType("RemoveTransactionNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record RemoveTransactionNotificationMessage: NotificationMessage<ITransactionDefinition>, IEquatable<RemoveTransactionNotificationMessage> {
        protected override Type EqualityContract => typeof(RemoveTransactionNotificationMessage);
        /// <summary>
        /// The payload is request.Request, so the notification carries the same transaction
        /// definition the request held, alongside the request, the response and the target actor
        /// id.
        /// </summary>
        public RemoveTransactionNotificationMessage(IRemoveTransactionRequestMessage request, IResponseMessage response, Guid targetActorId): base (request, request.Request, response, targetActorId) { }
        /// <summary>
        /// Reads the payload from the "request" property first, then gives the base constructor
        /// both that payload and the whole element.
        /// </summary>
        internal RemoveTransactionNotificationMessage(JsonElement json) : base(json.GetTransactionDefinition("request"), json) { }

        /// <summary>
        /// Follows the JSON path: it reads the payload from the "request" child through the
        /// namespace manager, then passes payload and element to the base together.
        /// </summary>
        internal RemoveTransactionNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetTransactionDefinitionFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr) { }

        /// <summary>
        /// Writes nothing beyond what the base writes; the type-specific "_rt" value comes from the
        /// RequestType property.
        /// </summary>
        public override void ToJson(Utf8JsonWriter writer) {
            base.ToJson(writer);

        }
        /// <summary>
        /// The steps must run in this order, because XmlWriter accepts attributes only before any
        /// content of the open element; child elements come next and the end element closes the
        /// wrapper.
        /// </summary>
        public override async ValueTask ToXmlAsync(XmlWriter writer) {
            await writer.WriteStartElementAsync(null, "RemoveTransactionNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        
        /// <summary>
        /// Serialized as "_rt" in both XML and JSON; the value uses the same path form as the "_t"
        /// discriminators, and sealing it keeps every instance reporting this request kind.
        /// </summary>
        [XmlElement("_rt")]
        [System.Text.Json.Serialization.JsonPropertyName("_rt")]
        public sealed override string RequestType => "Actors/Devices/Requests/RemoveTransaction";
        /// <summary>
        /// Same printing scheme as the base, e.g. "RemoveTransactionNotificationMessage { }" when
        /// PrintMembers writes nothing.
        /// </summary>
        public override string ToString() {
            var builder = new StringBuilder();
            builder.Append("RemoveTransactionNotificationMessage");
            builder.Append(" { ");
            if (PrintMembers(builder)) {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Adds no members; the printed content comes entirely from the base notification.
        /// </summary>
        protected override bool PrintMembers(StringBuilder builder) {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        /// <summary>
        /// Non-virtual because the record is sealed; equality beyond reference identity is left to
        /// the base comparison, including EqualityContract.
        /// </summary>
        public bool Equals(RemoveTransactionNotificationMessage? other) {
            return ((object)this == other) || (base.Equals(other));
        }

        /// <summary>
        /// Private because the record is sealed; with-expressions use it to copy the base state.
        /// </summary>
        private RemoveTransactionNotificationMessage(RemoveTransactionNotificationMessage original) : base(original) { }
       
    }
    /// <summary>
    /// Each reader calls the internal JSON constructor directly, because this sealed type has no
    /// discriminator to dispatch on.
    /// </summary>
    public static class RemoveTransactionNotificationMessageJsonSerializer {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveTransactionNotificationMessage GetRemoveTransactionNotificationMessage(this JsonElement element) => new RemoveTransactionNotificationMessage(element);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveTransactionNotificationMessage GetRemoveTransactionNotificationMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, static json => new RemoveTransactionNotificationMessage(json));
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveTransactionNotificationMessage TryGetRemoveTransactionNotificationMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, static json => new RemoveTransactionNotificationMessage(json));
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveTransactionNotificationMessage> GetRemoveTransactionNotificationMessageArray(this JsonElement element) => element.GetObjectArray(static json => new RemoveTransactionNotificationMessage(json));
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveTransactionNotificationMessage> GetRemoveTransactionNotificationMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, static json => new RemoveTransactionNotificationMessage(json));
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveTransactionNotificationMessage> TryGetRemoveTransactionNotificationMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, static json => new RemoveTransactionNotificationMessage(json));

    }
    public static class RemoveTransactionNotificationMessageXmlSerializer {
        /// <summary>
        /// When no prefix or namespace manager is given, the prefix "ns" is used and a manager for
        /// "ns" and the IEEE 2030.5 namespace comes from xmlElement.DefaultNamespaceManager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveTransactionNotificationMessage GetRemoveTransactionNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new RemoveTransactionNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        /// <summary>
        /// Named-child variant that gives GetObjectFromElement the single-element reader above as
        /// its factory; the nullable return type allows a null result.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveTransactionNotificationMessage? GetRemoveTransactionNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement<RemoveTransactionNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveTransactionNotificationMessageFromElement);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveTransactionNotificationMessage? TryGetRemoveTransactionNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement<RemoveTransactionNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveTransactionNotificationMessageFromElement);
        /// <summary>
        /// Reads a list from the named child, building each item with the single-element reader;
        /// the nullable return type allows null.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveTransactionNotificationMessage>? GetRemoveTransactionNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement<RemoveTransactionNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveTransactionNotificationMessageFromElement);
        /// <summary>
        /// Optional list variant that goes through TryGetObjectArrayFromElement with the same
        /// defaults and per-item reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveTransactionNotificationMessage> TryGetRemoveTransactionNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement<RemoveTransactionNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveTransactionNotificationMessageFromElement);
    }
}
