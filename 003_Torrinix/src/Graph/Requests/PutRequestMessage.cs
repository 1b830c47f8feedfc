using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Graph.Requests
{
    /// <summary>
    /// A put message.
    /// </summary>
    /// <inheritdoc cref="GraphTokenRequestMessage{TGraphResourceRequest}"/>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "PutRequestMessage")]
    public sealed record PutRequestMessage : GraphTokenRequestMessage<IGraphResourceRequest>, IPutRequestMessage
    {
        /// <inheritdoc/>
        [JsonPropertyName("_t"), XmlElement("_t")]
        public override string Type => "Graph/Requests/Put";

        /// <inheritdoc/>
        public PutRequestMessage(IMessage correlation, Guid actorId,
            IGraphResourceRequest request, RequestSource? source = null)
            : base(correlation, actorId, request, source) { }

        /// <inheritdoc/>
        internal PutRequestMessage(JsonElement json)
            : base(json.GetGraphResourceRequest("request"), json) { }

        /// <inheritdoc/>
        internal PutRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(xmlElement.GetGraphResourceRequestFromElement("request", defaultPrefix: defaultPrefix, nsmgr),
                  xmlElement, defaultPrefix, nsmgr)
        { }

        /// <inheritdoc/>
        protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
            => new PutNotificationMessage(this, response, targetActorId);

        /// <inheritdoc/>
        public override void ToJson(Utf8JsonWriter writer)
        {
            // Only the base members are written. This type has no fields of its own beyond the
            // request passed to the base constructor.
            base.ToJson(writer);
        }

        /// <inheritdoc/>
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The standard namespace is declared as the default on this root element, so children
            // written by the base need no prefix.
            await writer.WriteStartElementAsync(null, "PutRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes come before child elements, as XmlWriter requires.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            // This closes the element opened above, one end per start.
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            // This follows the record display form "PutRequestMessage { ... }", and the content
            // comes entirely from the base members.
            var builder = new StringBuilder();
            builder.Append("PutRequestMessage");
            builder.Append(" { ");
            // A trailing space is added only when the base reports that it printed members.
            if (PrintMembers(builder))
                builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }

        /// <inheritdoc/>
        protected override bool PrintMembers(StringBuilder builder)
        {
            // The base result is returned unchanged so that ToString decides the spacing
            // correctly.
            return base.PrintMembers(builder);
        }
    }

    #region JSON Serialization Extensions

    /// <summary>
    /// Provides JSON deserialize extensions for <see cref="JsonElement"/> types to retrieve <see cref="PutRequestMessage"/> types.
    /// </summary>
    public static class PutRequestMessageJsonSerializer
    {
        /// <param name="element">The <see cref="JsonElement"/> being extended.</param>
        /// <inheritdoc cref="PutRequestMessageJsonSerializer"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static PutRequestMessage GetPutRequestMessage(this JsonElement element) => new PutRequestMessage(element);

        /// <summary>
        /// Provides JSON deserialization extensions for <see cref="JsonElement"/> types to retrieve <see cref="PutRequestMessage"/> types.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static PutRequestMessage GetPutRequestMessage(this JsonElement element, string propertyName)
            => element.GetObject(propertyName, GetPutRequestMessage);

        /// <summary>
        /// Provides JSON deserialization extensions for <see cref="JsonElement"/> types to retrieve <see cref="PutRequestMessage"/> types.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static PutRequestMessage? TryGetPutRequestMessage(this JsonElement element, string propertyName)
            => element.TryGetObject(propertyName, GetPutRequestMessage);

        /// <summary>
        /// Provides JSON deserialization extensions for <see cref="JsonElement"/> types to retrieve <see cref="PutRequestMessage"/> types.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<PutRequestMessage> GetPutRequestMessageArray(this JsonElement element)
            =>  element.GetObjectArray(GetPutRequestMessage);

        /// <summary>
        /// Provides JSON deserialization extensions for <see cref="JsonElement"/> types to retrieve <see cref="PutRequestMessage"/> types.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<PutRequestMessage> GetPutRequestMessageArray(this JsonElement element, string propertyName)
            =>  element.GetObjectArray(propertyName, GetPutRequestMessage);

        /// <summary>
        /// Provides JSON deserialization extensions for <see cref="JsonElement"/> types to retrieve <see cref="PutRequestMessage"/> types.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<PutRequestMessage>? TryGetPutRequestMessageArray(this JsonElement element, string propertyName)
            =>  element.TryGetObjectArray(propertyName, GetPutRequestMessage);
    }

    #endregion JSON Serializer Serialization Extensions

    #region XmlSerializer Serialization Extensions

    /// <summary>
    /// Provides XML deserialize extensions for <see cref="XmlElement"/> to retrieve <see cref="PutRequestMessage"/> types.
    /// </summary>
    public static class PutRequestMessageXmlSerializer
    {
        /// <param name="xmlElement">The <see cref="XmlElement"/> being extended.</param>
        /// <inheritdoc cref="PutRequestMessageXmlSerializer"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static PutRequestMessage GetPutRequestMessageFromElement(this XmlElement xmlElement,
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
                => new PutRequestMessage(xmlElement, defaultPrefix: defaultPrefix ?? "ns",
                        nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <param name="xmlElement">The <see cref="XmlElement"/> being extended.</param>
        /// <param name="propertyName">The name of the node to search for.</param>
        /// <inheritdoc cref="PutRequestMessageXmlSerializer"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static PutRequestMessage? GetPutRequestMessageFromElement(this XmlElement xmlElement,
            string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
                => xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns",
                        nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetPutRequestMessageFromElement);

        /// <param name="xmlElement">The <see cref="XmlElement"/> being extended.</param>
        /// <param name="propertyName">The name of the node to search for.</param>
        /// <inheritdoc cref="PutRequestMessageXmlSerializer"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static PutRequestMessage? TryGetPutRequestMessageFromElement(this XmlElement xmlElement,
            string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
                => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns",
                        nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetPutRequestMessageFromElement);

        /// <param name="xmlElement">The <see cref="XmlElement"/> being extended.</param>
        /// <param name="propertyName">The name of the node to search for.</param>
        /// <inheritdoc cref="PutRequestMessageXmlSerializer"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<PutRequestMessage> GetPutRequestMessageArrayFromElement(this XmlElement xmlElement,
            string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
                => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns",
                        nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                        GetPutRequestMessageFromElement);

        /// <param name="xmlElement">The <see cref="XmlElement"/> being extended.</param>
        /// <param name="propertyName">The name of the node to search for.</param>
        /// <inheritdoc cref="PutRequestMessageXmlSerializer"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<PutRequestMessage>? TryGetPutRequestMessageArrayFromElement(this XmlElement xmlElement,
            string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
                => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns",
                        nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                        GetPutRequestMessageFromElement);
    }

    #endregion XmlSerializer Serialization Extensions
}
