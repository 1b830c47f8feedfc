/*
 * Defines the response to a meter-values request, which carries no typed result of its own,
 * together with extension methods that read it from JSON and XML. A response is built from the
 * initiating request with an optional hasMore flag, or from a request and a RequestException
 * through ForException. The internal constructors rebuild it from serialized form and are reached
 * through the reader extensions. The JSON readers either construct from an element directly or
 * pass that constructor as a callback to the shared object and array helpers. The XML readers do
 * the same after filling in a default "ns" prefix and namespace manager.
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
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "MeterValuesResponseMessage")]
    public sealed record MeterValuesResponseMessage : ResponseMessage, IMeterValuesResponseMessage, IEquatable<MeterValuesResponseMessage>
    {
        protected override Type EqualityContract => typeof(MeterValuesResponseMessage);

        /// <summary>
        /// This is the only public constructor and it builds a success response; the error overload
        /// below is private, so errors are attached only through ForException.
        /// </summary>
        public MeterValuesResponseMessage(IRequestMessage request, bool? hasMore = null)
            : base(request, hasMore)
        {
        }

        private MeterValuesResponseMessage(IRequestMessage request, RequestException error)
            : base(request, error)
        {
        }

        /// <summary>
        /// Returns a <see cref="MeterValuesResponseMessage"/> for an exception on the graph request.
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
        public static MeterValuesResponseMessage ForException(RequestMessage request, RequestException e)
        {
            return new MeterValuesResponseMessage(request, e);
        }

        /// <summary>
        /// The base class parses every field, since this response has no typed result to read
        /// first, unlike the stop-transaction response, which reads "result" before calling its
        /// base.
        /// </summary>
        internal MeterValuesResponseMessage(JsonElement json)
            : base(json)
        {
        }

        internal MeterValuesResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(xmlElement, defaultPrefix, nsmgr)
        {
        }

        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The element is named after the type in the urn:ieee:std:2030.5:ns namespace;
            // attributes go right after the start tag and before any child element, as XmlWriter
            // requires.
            await writer.WriteStartElementAsync(null, nameof(MeterValuesResponseMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

            await WriteXmlElementsAsync(writer).ConfigureAwait(false);

            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Fixed tag written as "_t" in both JSON and XML; readers of that field see this exact
        /// string, so changing it changes the serialized form.
        /// </summary>
        [JsonPropertyName("_t")]
        [XmlElement("_t")]
        public override string Type => "Actors/Devices/Selmelix/Protocol/OCPP/Responses/MeterValues";

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("MeterValuesResponseMessage");
            builder.Append(" { ");
            // With members the output reads "MeterValuesResponseMessage { A = 1 }"; when
            // PrintMembers reports nothing written, it reads "MeterValuesResponseMessage { }".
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
        /// Returns true at once for the same reference, and otherwise defers to base equality,
        /// which the EqualityContract override restricts to this exact type.
        /// </summary>
        public bool Equals(MeterValuesResponseMessage? other)
        {
            return (object)this == other || base.Equals(other);
        }

        /// <summary>
        /// Used by with expressions; it copies only what the base holds, because this record adds
        /// no fields.
        /// </summary>
        private MeterValuesResponseMessage(MeterValuesResponseMessage original)
            : base(original)
        {
        }
    }

    /// <summary>
    /// JSON reader extensions; each overload ends in the internal JSON constructor, so parsing
    /// rules live in that constructor and its base.
    /// </summary>
    public static class MeterValuesResponseMessageJsonSerializer
    {
        /// <summary>
        /// Treats the element itself as the message object; the overloads below pass this method as
        /// the factory for values they locate.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static MeterValuesResponseMessage GetMeterValuesResponseMessage(this JsonElement element) => new MeterValuesResponseMessage(element);

        /// <summary>
        /// GetObject locates the named property and hands its value to the parameterless overload
        /// above.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static MeterValuesResponseMessage GetMeterValuesResponseMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetMeterValuesResponseMessage);

        /// <summary>
        /// The Try form returns a nullable message, unlike GetObject above, whose result type is
        /// not nullable.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static MeterValuesResponseMessage? TryGetMeterValuesResponseMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetMeterValuesResponseMessage);

        /// <summary>
        /// Converts each item of an array element with the same factory, returning a read-only
        /// list.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<MeterValuesResponseMessage> GetMeterValuesResponseMessageArray(this JsonElement element) => element.GetObjectArray(GetMeterValuesResponseMessage);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<MeterValuesResponseMessage> GetMeterValuesResponseMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetMeterValuesResponseMessage);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<MeterValuesResponseMessage>? TryGetMeterValuesResponseMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetMeterValuesResponseMessage);
    }

    public static class MeterValuesResponseMessageXmlSerializer
    {
        /// <summary>
        /// With no prefix or manager given, "ns" is used and a manager for "ns" and the 2030.5
        /// namespace is obtained from the element, so a call with only the element works.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static MeterValuesResponseMessage GetMeterValuesResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new MeterValuesResponseMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// The same defaults are resolved before the child lookup, and the single-element overload
        /// above is passed as the reader for the found element.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static MeterValuesResponseMessage GetMeterValuesResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetMeterValuesResponseMessageFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static MeterValuesResponseMessage? TryGetMeterValuesResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetMeterValuesResponseMessageFromElement);

        /// <summary>
        /// Array form: every matched child element is read with the single-element overload, using
        /// the same prefix and manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<MeterValuesResponseMessage> GetMeterValuesResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetMeterValuesResponseMessageFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<MeterValuesResponseMessage>? TryGetMeterValuesResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetMeterValuesResponseMessageFromElement);
    }
}
