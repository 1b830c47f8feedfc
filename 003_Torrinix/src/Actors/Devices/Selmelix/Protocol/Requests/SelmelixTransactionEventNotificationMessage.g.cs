#nullable enable

using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Actors.Requests;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;


namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests
{
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixTransactionEventNotificationMessage")]
    public sealed record SelmelixTransactionEventNotificationMessage : NotificationMessage<ISelmelixTransactionEventRequest>, IEquatable<SelmelixTransactionEventNotificationMessage>
    {
        protected override Type EqualityContract => typeof(SelmelixTransactionEventNotificationMessage);

        public SelmelixTransactionEventNotificationMessage(ISelmelixTransactionEventRequestMessage request, IResponseMessage response, Guid targetActorId)
            : base(request, request.Request, response, targetActorId)
        {
        }

        internal SelmelixTransactionEventNotificationMessage(JsonElement json)
            : base(
                json.GetSelmelixTransactionEventRequest("request"),
                json: json
            ) {}

        internal SelmelixTransactionEventNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(
                xmlElement.GetSelmelixTransactionEventRequestFromElement("request", "", nsmgr),
                xmlElement: xmlElement,
                defaultNamespace: defaultPrefix,
                nsmgr: nsmgr
            ) {}

        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        public override async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "SelmelixTransactionEventNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        [JsonPropertyName("_rt")]
        [XmlElement("_rt")]
        public override string RequestType => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixTransactionEvent";

        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("SelmelixTransactionEventNotificationMessage");
            builder.Append(" { ");
            if (PrintMembers(builder)) builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        
        public bool Equals(SelmelixTransactionEventNotificationMessage? other)
        {
            return ReferenceEquals(this, other) || base.Equals(other);
        }

        SelmelixTransactionEventNotificationMessage(SelmelixTransactionEventNotificationMessage original) : base(original)
        {
        }
    }

    public static class SelmelixTransactionEventNotificationMessageJsonSerializer
    {
        /// <summary>
        /// <see cref="SelmelixTransactionEventNotificationMessage"/> deserializer.
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixTransactionEventNotificationMessage GetSelmelixTransactionEventNotificationMessage(this JsonElement element)
        {
            return new SelmelixTransactionEventNotificationMessage(element);
        }

        /// <summary>
        /// <see cref="SelmelixTransactionEventNotificationMessage"/> deserializer.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixTransactionEventNotificationMessage GetSelmelixTransactionEventNotificationMessage(this JsonElement element, string propertyName) 
        {
            return element.GetObject(propertyName, static (element) => element.GetSelmelixTransactionEventNotificationMessage());
        }

        /// <summary>
        /// <see cref="SelmelixTransactionEventNotificationMessage"/> deserializer.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixTransactionEventNotificationMessage TryGetSelmelixTransactionEventNotificationMessage(this JsonElement element, string propertyName) 
        {
            return element.TryGetObject(propertyName, static (element) => element.GetSelmelixTransactionEventNotificationMessage());
        }

        /// <summary>
        /// <see cref="SelmelixTransactionEventNotificationMessage"/> aray deserializer.
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        /// <exception cref="InvalidOperationException"></exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixTransactionEventNotificationMessage> GetSelmelixTransactionEventNotificationMessageArray(this JsonElement element)
        {
            return element.GetObjectArray(static (element) => element.GetSelmelixTransactionEventNotificationMessage());
        }

        /// <summary>
        /// <see cref="SelmelixTransactionEventNotificationMessage"/> aray deserializer.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        /// <exception cref="InvalidOperationException"></exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixTransactionEventNotificationMessage> GetSelmelixTransactionEventNotificationMessageArray(this JsonElement element, string propertyName) 
        {
            return element.GetObjectArray(propertyName, static (element) => element.GetSelmelixTransactionEventNotificationMessage());
        }

        /// <summary>
        /// <see cref="SelmelixTransactionEventNotificationMessage"/> aray deserializer.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        /// <exception cref="InvalidOperationException"></exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixTransactionEventNotificationMessage> TryGetSelmelixTransactionEventNotificationMessageArray(this JsonElement element, string propertyName) 
        {
            return element.TryGetObjectArray(propertyName, static (element) => element.GetSelmelixTransactionEventNotificationMessage());
        }
    }

    public static class SelmelixTransactionEventNotificationMessageXmlSerializer
    {
        /// <summary>
        /// <see cref="SelmelixTransactionEventNotificationMessage"/> deserializer.
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixTransactionEventNotificationMessage GetSelmelixTransactionEventNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return new SelmelixTransactionEventNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        /// <summary>
        /// <see cref="SelmelixTransactionEventNotificationMessage"/> deserializer.
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixTransactionEventNotificationMessage GetSelmelixTransactionEventNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
        {
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixTransactionEventNotificationMessageFromElement);
        }

        /// <summary>
        /// <see cref="SelmelixTransactionEventNotificationMessage"/> deserializer.
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixTransactionEventNotificationMessage TryGetSelmelixTransactionEventNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
        {
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixTransactionEventNotificationMessageFromElement);
        }

        /// <summary>
        /// <see cref="SelmelixTransactionEventNotificationMessage"/> aray deserializer.
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        /// <exception cref="InvalidOperationException"></exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixTransactionEventNotificationMessage> GetSelmelixTransactionEventNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
        {
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixTransactionEventNotificationMessageFromElement);
        }

        /// <summary>
        /// <see cref="SelmelixTransactionEventNotificationMessage"/> aray deserializer.
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        /// <exception cref="InvalidOperationException"></exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixTransactionEventNotificationMessage> TryGetSelmelixTransactionEventNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
        {
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixTransactionEventNotificationMessageFromElement);
        }
    }
}
