/*
 * Defines the response to a stop-transaction request, which carries a typed
 * IRequestStopTransactionResponse result, along with JSON and XML reader extensions for it. Its
 * constructors are the private error constructor behind ForException, the internal JSON and XML
 * readers, and the private copy constructor. No constructor here builds a success response from a
 * request directly, so successful instances come from deserialization. Each reader pulls the
 * "result" child first and lets the base class parse the shared fields from the same element.
 * Serialization writes the "_t" tag and delegates the body to the base class.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Schema;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Torrinix.Configuration;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;

#nullable enable

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses
{
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RequestStopTransactionResponseMessage")]
    public sealed record RequestStopTransactionResponseMessage : ResponseMessage<IRequestStopTransactionResponse>, IRequestStopTransactionResponseMessage, IEquatable<RequestStopTransactionResponseMessage>
    {
        protected override Type EqualityContract => typeof(RequestStopTransactionResponseMessage);

        /// <summary>
        /// Private, so ForException is the only way to pair a request with a RequestException for
        /// this response type.
        /// </summary>
        private RequestStopTransactionResponseMessage(IRequestMessage request, RequestException error)
            : base(request, error)
        {
        }

        /// <summary>
        /// Returns a <see cref="RequestStopTransactionResponseMessage"/> for an exception on the graph request.
        /// </summary>
        /// <param name="request">
        /// The initiating request message.
        /// </param>
        /// <param name="e">
        /// The exception.
        /// </param>
        /// <returns>
        /// The response message containing the exception.
        /// </returns>
        public static RequestStopTransactionResponseMessage ForException(RequestMessage request, RequestException e)
        {
            return new RequestStopTransactionResponseMessage(request, e);
        }

        /// <summary>
        /// "result" is read with the Try form, the form that elsewhere in this document returns a
        /// nullable value; the base then reads the other fields from the same JSON object.
        /// </summary>
        internal RequestStopTransactionResponseMessage(JsonElement json)
            : base(json.TryGetRequestStopTransactionResponse("result"), json)
        {
        }

        /// <summary>
        /// The nested "result" element is looked up with an empty prefix and the caller's manager,
        /// while defaultPrefix goes only to the base reader.
        /// </summary>
        internal RequestStopTransactionResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(xmlElement.TryGetRequestStopTransactionResponseFromElement("result", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
        {
        }

        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The start tag uses this type's name and namespace; attributes must be written before
            // child elements, so the two helper calls keep this order.
            await writer.WriteStartElementAsync(null, nameof(RequestStopTransactionResponseMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

            await WriteXmlElementsAsync(writer).ConfigureAwait(false);

            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Fixed "_t" tag identifying this response kind in JSON and XML output; readers depend on
        /// the exact string.
        /// </summary>
        [JsonPropertyName("_t")]
        [XmlElement("_t")]
        public override string Type => "Actors/Devices/Selmelix/Protocol/OCPP/Responses/RequestStopTransaction";

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("RequestStopTransactionResponseMessage");
            builder.Append(" { ");
            // Produces "RequestStopTransactionResponseMessage { A = 1 }" when PrintMembers writes
            // members, and "RequestStopTransactionResponseMessage { }" when it writes none.
            if (PrintMembers(builder))
                builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            return
                base.PrintMembers(builder);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// The reference check returns true for the same instance without calling base; otherwise
        /// base equality decides, including the typed result it holds.
        /// </summary>
        public bool Equals(RequestStopTransactionResponseMessage? other)
        {
            return (object)this == other || base.Equals(other);
        }

        /// <summary>
        /// Used by with expressions; the base copy carries the result and shared fields, since this
        /// record declares none of its own.
        /// </summary>
        private RequestStopTransactionResponseMessage(RequestStopTransactionResponseMessage original)
            : base(original)
        {
        }
    }

    public static class RequestStopTransactionResponseMessageJsonSerializer
    {
        /// <summary>
        /// Builds the message from the element itself; the overloads below pass this method as the
        /// per-value factory.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RequestStopTransactionResponseMessage GetRequestStopTransactionResponseMessage(this JsonElement element) => new RequestStopTransactionResponseMessage(element);

        /// <summary>
        /// GetObject finds the named property and calls the overload above on its value.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RequestStopTransactionResponseMessage GetRequestStopTransactionResponseMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetRequestStopTransactionResponseMessage);

        /// <summary>
        /// Nullable-returning lookup of the named property, using the same factory.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RequestStopTransactionResponseMessage? TryGetRequestStopTransactionResponseMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetRequestStopTransactionResponseMessage);

        /// <summary>
        /// Reads each item of an array element into a read-only list of messages.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RequestStopTransactionResponseMessage> GetRequestStopTransactionResponseMessageArray(this JsonElement element) => element.GetObjectArray(GetRequestStopTransactionResponseMessage);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RequestStopTransactionResponseMessage> GetRequestStopTransactionResponseMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetRequestStopTransactionResponseMessage);

        /// <summary>
        /// Nullable array lookup by property name, using the same per-item factory.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RequestStopTransactionResponseMessage>? TryGetRequestStopTransactionResponseMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetRequestStopTransactionResponseMessage);
    }

    public static class RequestStopTransactionResponseMessageXmlSerializer
    {
        /// <summary>
        /// Missing arguments default to the "ns" prefix and a manager from the element for that
        /// prefix and the 2030.5 namespace, so the element alone is enough.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RequestStopTransactionResponseMessage GetRequestStopTransactionResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new RequestStopTransactionResponseMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Resolves the same defaults, finds the named child, and reads it with the single-element
        /// overload above.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RequestStopTransactionResponseMessage GetRequestStopTransactionResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRequestStopTransactionResponseMessageFromElement);

        /// <summary>
        /// Try form of the child lookup; its result type is nullable, unlike the overload above.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RequestStopTransactionResponseMessage? TryGetRequestStopTransactionResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRequestStopTransactionResponseMessageFromElement);

        /// <summary>
        /// Reads every matching child element with the single-element overload and returns them as
        /// a read-only list.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RequestStopTransactionResponseMessage> GetRequestStopTransactionResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRequestStopTransactionResponseMessageFromElement);

        /// <summary>
        /// Nullable array form, sharing the prefix and manager defaults of the other XML readers.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RequestStopTransactionResponseMessage>? TryGetRequestStopTransactionResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRequestStopTransactionResponseMessageFromElement);
    }
}
