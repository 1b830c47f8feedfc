/*
 * Defines the response that carries an IDigitalTwinStateResponse as its result, plus JSON
 * extension methods for reading it. No constructor here is public. Outside this assembly,
 * instances come only from ForException, a with-expression copy, or parsing, where the JSON and
 * XML constructors read the "result" child and pass the element to the base record. Writing,
 * equality, hashing and printing defer to the base, and this type adds its element name and "_t"
 * type string.
 */
namespace Torrinix.Actors.Devices.Selmelix.Responses
{
    using System;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Text;
    using System.Text.Json;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Collections.Immutable;
    using System.Runtime.CompilerServices;
    using Torrinix.Graph;
    using Torrinix.Messaging;
    using Torrinix.Text.Json;

    /// <summary>
    /// The XML type name and namespace match those written by ToXmlAsync.
    /// </summary>
    [XmlType("DigitalTwinStateResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record DigitalTwinStateResponseMessage : ResponseMessage<IDigitalTwinStateResponse>,
        IDigitalTwinStateResponseMessage
    {
        /// <summary>
        /// Makes record equality treat this type as its own contract, so it never equals another
        /// response type with the same fields.
        /// </summary>
        protected override Type EqualityContract => typeof(DigitalTwinStateResponseMessage);

        /// <summary>
        /// Private, so the only public way to build a failure is ForException.
        /// </summary>
        private DigitalTwinStateResponseMessage(IRequestMessage request, RequestException error) : base(request, error)
        {
        }

        public static DigitalTwinStateResponseMessage ForException(RequestMessage request, RequestException e) => new(request, e);

        /// <summary>
        /// Gets the result from the "result" property with TryGetDigitalTwinStateResponse, and
        /// passes the whole JSON element to the base.
        /// </summary>
        internal DigitalTwinStateResponseMessage(JsonElement json) : base(
            json.TryGetDigitalTwinStateResponse("result"), json)
        {
        }

        /// <summary>
        /// The result is looked up with an empty prefix and the given manager. defaultPrefix goes
        /// only to the base constructor.
        /// </summary>
        internal DigitalTwinStateResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(
            xmlElement.TryGetDigitalTwinStateResponseFromElement("result", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
        {
        }

        /// <inheritdoc/>
        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        /// <inheritdoc/>
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The order is fixed: open the element, write attributes, write child elements, close.
            // XmlWriter rejects attributes once child content has begun.
            await writer.WriteStartElementAsync(null,"DigitalTwinStateResponseMessage","urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// The constant type string is emitted as "_t" in JSON and XML output.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("_t")]
        [XmlElement("_t")]
        public override string Type => "Actors/Devices/Selmelix/Responses/DigitalTwinState";

        /// <inheritdoc/>
        public override string ToString()
        {
            // Reproduces the record ToString layout. With no printed members the result is
            // "DigitalTwinStateResponseMessage { }".
            StringBuilder builder = new StringBuilder();
            builder.Append("DigitalTwinStateResponseMessage");
            builder.Append(" { ");
            
            // A trailing space is added only when PrintMembers reports that it wrote something.
            if (PrintMembers(builder))
                builder.Append(' ');
            
            builder.Append('}');

            return builder.ToString();
        }

        /// <inheritdoc/>
        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        /// <inheritdoc/>
        public override int GetHashCode() => base.GetHashCode();

        /// <inheritdoc/>
        public bool Equals(DigitalTwinStateResponseMessage other)
        {
            // The reference check catches the same instance first. Otherwise the base comparison
            // runs, including EqualityContract.
            return ReferenceEquals(this, other) || base.Equals(other);
        }
        
        // Deep clone used by with-expression.
        private DigitalTwinStateResponseMessage(DigitalTwinStateResponseMessage original) : base(original)
        {
            
        }
    }

    /// <summary>
    /// JSON entry points. Each one routes through the parameterless
    /// GetDigitalTwinStateResponseMessage, which calls the internal JSON constructor.
    /// </summary>
    public static class DigitalTwinStateResponseMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DigitalTwinStateResponseMessage GetDigitalTwinStateResponseMessage(
                this JsonElement element) =>
            new DigitalTwinStateResponseMessage(element);

        /// <summary>
        /// Reads the named property through GetObject, with the element-level overload as the
        /// reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DigitalTwinStateResponseMessage GetDigitalTwinStateResponseMessage(
                this JsonElement element, string propertyName) =>
            element.GetObject(propertyName, GetDigitalTwinStateResponseMessage);

        /// <summary>
        /// Uses the same reader as the method above but calls TryGetObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DigitalTwinStateResponseMessage TryGetDigitalTwinStateResponseMessage(
                this JsonElement element, string propertyName) =>
            element.TryGetObject(propertyName, GetDigitalTwinStateResponseMessage);

        /// <summary>
        /// Treats the element itself as the array and applies the reader to each item.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DigitalTwinStateResponseMessage> GetDigitalTwinStateResponseMessageArray(
            this JsonElement element) =>
            element.GetObjectArray(GetDigitalTwinStateResponseMessage);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DigitalTwinStateResponseMessage> GetDigitalTwinStateResponseMessageArray(
            this JsonElement element, string propertyName) =>
            element.GetObjectArray(propertyName, GetDigitalTwinStateResponseMessage);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DigitalTwinStateResponseMessage> TryGetDigitalTwinStateResponseMessageArray(
            this JsonElement element, string propertyName) =>
            element.TryGetObjectArray(propertyName, GetDigitalTwinStateResponseMessage);
    }
 }
