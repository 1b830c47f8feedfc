using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests
{
    /// <summary>
    /// Generic Notification response message for LogStatusNotification Messages.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "LogStatusNotificationNotificationMessage")]
    public sealed record LogStatusNotificationNotificationMessage : NotificationMessage
    {
        /// <summary>
        /// Create a new instance of the <see cref="LogStatusNotificationNotificationMessage" />.
        /// </summary>
        /// <param name="request">The original request message that generated this response and it's Correlation Id.</param>
        /// <param name="response">The response that generated this notification.</param>
        /// <param name="targetActorId">The target actor id.</param>
        public LogStatusNotificationNotificationMessage(ILogStatusNotificationRequestMessage request, IResponseMessage response, Guid targetActorId)
           : base(request, response, targetActorId) { }

        /// <summary>
        /// This is used by the JSON extension helpers below. All fields, including the correlation
        /// data, are read by the base.
        /// </summary>
        internal LogStatusNotificationNotificationMessage(JsonElement json)
            : base(json)
        { }

        /// <summary>
        /// This is used by the XML extension helpers. Those helpers supply "ns" and a namespace
        /// manager for "urn:ieee:std:2030.5:ns" when the caller passes none.
        /// </summary>
        internal LogStatusNotificationNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
        { }

        /// <inheritdoc/>
        public override void ToJson(Utf8JsonWriter writer)
        {
            // This type adds no properties, so the JSON form is exactly the base form. The request
            // type string reaches JSON only through what the base writes.
            base.ToJson(writer);
        }

        /// <inheritdoc/>
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The element name and namespace must match the XmlType attribute and the namespace
            // the XmlSerializer helpers bind to prefix "ns". A mismatch breaks the round trip
            // through GetLogStatusNotificationNotificationMessageFromElement.
            await writer.WriteStartElementAsync(null, "LogStatusNotificationNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

            // Attributes must be written right after the start element and before any child
            // element, because XmlWriter cannot add attributes once content has begun.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

            // Child elements, including the request type under "_rt", are written by the base
            // after the attributes.
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);

            // This closes the element opened above. Every exit path must keep start and end
            // balanced, or the writer's document state becomes invalid for the caller.
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Return the request type of this message.
        /// </summary>
        [JsonPropertyName("_rt")]
        [XmlElement("_rt")]
        public override String RequestType { get => "Actors/Devices/Selmelix/Protocol/OCPP/Requests/LogStatusNotification"; }

        /// <inheritdoc />
        public override String ToString()
        {
            // This follows the shape of the record-generated ToString. The type name is fixed here
            // so the text does not depend on the runtime type.
            StringBuilder builder = new StringBuilder();
        
            // nameof keeps the printed name in step with a rename of the record.
            builder.Append(nameof(LogStatusNotificationNotificationMessage));

            // The output looks like "Name { members }", or "Name { }" when no members print.
            builder.Append(" { ");

            // The trailing space is added only when PrintMembers wrote something. For example, an
            // empty member list gives "Name { }" rather than "Name {  }".
            if (PrintMembers(builder))
                builder.Append(' ');

            // The closing brace is always appended, even when no members were printed.
            builder.Append('}');

            // This returns the text built so far. The builder is local, so each call starts fresh.
            return builder.ToString();
        }

        /// <inheritdoc/>
        protected override bool PrintMembers(StringBuilder builder)
            => base.PrintMembers(builder);

        /// <inheritdoc/>
        public override int GetHashCode() => base.GetHashCode();

        /// <inheritdoc/>
        public bool Equals(LogStatusNotificationNotificationMessage? other)
            => (object)this == other || base.Equals(other);

        /// <summary>
        /// This is the copy constructor the record uses for `with` expressions. All state lives in
        /// NotificationMessage, so only the base copy is needed.
        /// </summary>
        private LogStatusNotificationNotificationMessage(LogStatusNotificationNotificationMessage original) : base(original)
        { }
    }

    /// <summary>
    /// Json Serializer extensions for LogStatusNotificationNotificationMessage.
    /// </summary>
    public static class LogStatusNotificationNotificationMessageJsonSerializer
    {
        /// <summary>
        /// Returns an instance of type <see cref="LogStatusNotificationNotificationMessage"/> from <see cref="JsonElement" />.
        /// </summary>
        /// <param name="element">A <see cref="JsonElement" />.</param>
        /// <returns>An instance of type <see cref="LogStatusNotificationNotificationMessage"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static LogStatusNotificationNotificationMessage GetLogStatusNotificationNotificationMessage(this JsonElement element) => new LogStatusNotificationNotificationMessage(element);

        /// <summary>
        /// Returns an instance of type <see cref="LogStatusNotificationNotificationMessage"/> from <see cref="JsonElement" />.
        /// </summary>
        /// <param name="element">A <see cref="JsonElement" />.</param>
        /// <param name="propertyName">Name of property to parse.</param>
        /// <returns>An instance of type <see cref="LogStatusNotificationNotificationMessage"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static LogStatusNotificationNotificationMessage GetLogStatusNotificationNotificationMessage(this JsonElement element, String propertyName)
            => element.GetObject(propertyName, GetLogStatusNotificationNotificationMessage);

        /// <summary>
        /// Try to returns an instance of type <see cref="LogStatusNotificationNotificationMessage"/> from <see cref="JsonElement" />.
        /// </summary>
        /// <param name="element">A <see cref="JsonElement" />.</param>
        /// <param name="propertyName">Name of property to parse.</param>
        /// <returns>An instance of type <see cref="LogStatusNotificationNotificationMessage"/> or <c>null</c>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static LogStatusNotificationNotificationMessage? TryGetLogStatusNotificationNotificationMessage(this JsonElement element, String propertyName)
            => element.TryGetObject(propertyName, GetLogStatusNotificationNotificationMessage)!;

        /// <summary>
        /// Returns an array of type <see cref="LogStatusNotificationNotificationMessage"/> from <see cref="JsonElement" />.
        /// </summary>
        /// <param name="element">A <see cref="JsonElement" />.</param>
        /// <returns>An array of <see cref="LogStatusNotificationNotificationMessage"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<LogStatusNotificationNotificationMessage> GetLogStatusNotificationNotificationMessageArray(this JsonElement element)
            => element.GetObjectArray(GetLogStatusNotificationNotificationMessage)!;

        /// <summary>
        /// Returns an array of type <see cref="LogStatusNotificationNotificationMessage"/> from <see cref="JsonElement" />.
        /// </summary>
        /// <param name="element">A <see cref="JsonElement" />.</param>
        /// <param name="propertyName">Name of property to parse.</param>
        /// <returns>An array of <see cref="LogStatusNotificationNotificationMessage"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<LogStatusNotificationNotificationMessage> GetLogStatusNotificationNotificationMessageArray(this JsonElement element, String propertyName)
            => element.GetObjectArray(propertyName, GetLogStatusNotificationNotificationMessage)!;

        /// <summary>
        /// Returns an array of type <see cref="LogStatusNotificationNotificationMessage"/> from <see cref="JsonElement" />.
        /// </summary>
        /// <param name="element">A <see cref="JsonElement" />.</param>
        /// <param name="propertyName">Name of property to parse.</param>
        /// <returns>An array of <see cref="LogStatusNotificationNotificationMessage"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<LogStatusNotificationNotificationMessage>? TryGetLogStatusNotificationNotificationMessageArray(this JsonElement element, String propertyName)
            => element.TryGetObjectArray(propertyName, GetLogStatusNotificationNotificationMessage);
    }

    /// <summary>
    /// Xml Serializer extensions for LogStatusNotificationNotificationMessage.
    /// </summary>
    public static class LogStatusNotificationNotificationMessageXmlSerializer
    {
        /// <summary>
        /// Returns an instance of type <see cref="LogStatusNotificationNotificationMessage"/> from <see cref="XmlElement" />.
        /// </summary>
        /// <param name="xmlElement">A <see cref="XmlElement" />.</param>
        /// <param name="defaultPrefix">Default XML prefix for deserialization.</param>
        /// <param name="nsmgr">XML namespace manager.</param>
        /// <returns>An instance of type <see cref="LogStatusNotificationNotificationMessage"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static LogStatusNotificationNotificationMessage GetLogStatusNotificationNotificationMessageFromElement(this XmlElement xmlElement, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => new LogStatusNotificationNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Returns an instance of type <see cref="LogStatusNotificationNotificationMessage"/> from <see cref="XmlElement" />.
        /// </summary>
        /// <param name="xmlElement">A <see cref="XmlElement" />.</param>
        /// <param name="propertyName">Name of property to parse.</param>
        /// <param name="defaultPrefix">Default XML prefix for deserialization.</param>
        /// <param name="nsmgr">XML namespace manager.</param>
        /// <returns>An instance of type <see cref="LogStatusNotificationNotificationMessage"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static LogStatusNotificationNotificationMessage GetLogStatusNotificationNotificationMessageFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetLogStatusNotificationNotificationMessageFromElement);

        /// <summary>
        /// Try to returns an instance of type <see cref="LogStatusNotificationNotificationMessage"/> from <see cref="XmlElement" />.
        /// </summary>
        /// <param name="xmlElement">A <see cref="XmlElement" />.</param>
        /// <param name="propertyName">Name of property to parse.</param>
        /// <param name="defaultPrefix">Default XML prefix for deserialization.</param>
        /// <param name="nsmgr">XML namespace manager.</param>
        /// <returns>An instance of type <see cref="LogStatusNotificationNotificationMessage"/> or <c>null</c>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static LogStatusNotificationNotificationMessage? TryGetLogStatusNotificationNotificationMessageFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetLogStatusNotificationNotificationMessageFromElement)!;

        /// <summary>
        /// Returns an instance of type <see cref="LogStatusNotificationNotificationMessage"/> from <see cref="XmlElement" />.
        /// </summary>
        /// <param name="xmlElement">A <see cref="XmlElement" />.</param>
        /// <param name="propertyName">Name of property to parse.</param>
        /// <param name="defaultPrefix">Default XML prefix for deserialization.</param>
        /// <param name="nsmgr">XML namespace manager.</param>
        /// <returns>An array of type <see cref="LogStatusNotificationNotificationMessage"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<LogStatusNotificationNotificationMessage> GetLogStatusNotificationNotificationMessageArrayFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetLogStatusNotificationNotificationMessageFromElement)!;

        /// <summary>
        /// Try to returns an instance of type <see cref="LogStatusNotificationNotificationMessage"/> from <see cref="XmlElement" />.
        /// </summary>
        /// <param name="xmlElement">A <see cref="XmlElement" />.</param>
        /// <param name="propertyName">Name of property to parse.</param>
        /// <param name="defaultPrefix">Default XML prefix for deserialization.</param>
        /// <param name="nsmgr">XML namespace manager.</param>
        /// <returns>An array of type <see cref="LogStatusNotificationNotificationMessage"/> or <c>null</c>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<LogStatusNotificationNotificationMessage>? TryGetLogStatusNotificationNotificationMessageArrayFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetLogStatusNotificationNotificationMessageFromElement);
    }

    /// <summary>
    /// Request Message to update the firmware of the SELMELIX device.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "UpdateFirmwareRequestMessage")]
    public sealed record UpdateFirmwareRequestMessage : DeviceRequestMessage<IUpdateFirmwareRequest>, IUpdateFirmwareRequestMessage
    {
        /// <summary>
        /// Create a new instance of the <see cref="UpdateFirmwareRequestMessage" /> message.
        /// </summary>
        /// <param name="correlation">Message standing in correlation with this request message.</param>
        /// <param name="actorId">The system actor Id.</param>
        /// <param name="request"> Update FirmWare Request from client.</param>
        /// <param name="source">The request source.</param>
        public UpdateFirmwareRequestMessage(IMessage correlation, Guid actorId, IUpdateFirmwareRequest request, RequestSource? source = null)
            : base(correlation, actorId, request, source)
        { }

        /// <summary>
        /// The inner firmware request is parsed from the "request" property before the base
        /// constructor runs. This is because the base takes the typed request as its first
        /// argument, and a constructor initializer cannot run statements first.
        /// </summary>
        internal UpdateFirmwareRequestMessage(JsonElement json)
#pragma warning disable CS8604 // Possible null reference argument.
            : base(UpdateFirmwareRequestJsonSerializer.GetUpdateFirmwareRequest(json, "request"), json)
#pragma warning restore CS8604 // Possible null reference argument.
        { }

        /// <summary>
        /// The nested request is read from the child named "request" with the caller's
        /// defaultPrefix and nsmgr, which also go to the base constructor for the message
        /// envelope. The inner element is therefore looked up in the same namespace as the
        /// envelope.
        /// </summary>
        internal UpdateFirmwareRequestMessage(XmlElement xmlElement, String defaultPrefix, XmlNamespaceManager nsmgr)
            : base(UpdateFirmwareRequestXmlSerializer.GetUpdateFirmwareRequestFromElement(xmlElement, "request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
        { }

        /// <inheritdoc/>
        public override void ToJson(Utf8JsonWriter writer)
        {
            // This type adds no fields, so the base writes the whole JSON body, including the
            // nested request.
            base.ToJson(writer);
        }

        /// <inheritdoc/>
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The element name and namespace must match the XmlType attribute on this record and
            // the "urn:ieee:std:2030.5:ns" namespace the XmlSerializer helpers register under
            // prefix "ns". Otherwise written XML cannot be read back through
            // GetUpdateFirmwareRequestMessageFromElement.
            await writer.WriteStartElementAsync(null, "UpdateFirmwareRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

            // Attributes must come before child elements. XmlWriter only accepts attributes while
            // the start tag is still open.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

            // Child elements, including the nested request, are written by the base after the
            // attributes.
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);

            // This closes the element opened above. Start and end must stay balanced for the
            // enclosing document.
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Return the type of this message.
        /// </summary>
        [JsonPropertyName("_t")]
        [XmlElement("_t")]
        public override String Type { get => "Actors/Devices/Selmelix/Protocol/OCPP/Requests/UpdateFirmware"; }

        /// <inheritdoc/>
        protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
            => new UpdateFirmwareNotificationMessage(this, response, targetActorId);

        /// <inheritdoc />
        public override String ToString()
        {
            // This mirrors the record-generated ToString, with the type name fixed.
            StringBuilder builder = new StringBuilder();
            
            // nameof keeps the printed name in step with a rename of the record.
            builder.Append(nameof(UpdateFirmwareRequestMessage));

            builder.Append(" { ");

            // The space is appended only if base members were printed. For example, an empty
            // member list gives "UpdateFirmwareRequestMessage { }".
            if (PrintMembers(builder))
                builder.Append(' ');

            // The closing brace is always appended.
            builder.Append('}');

            // The builder is local, so each call produces an independent string.
            return builder.ToString();
        }

        /// <inheritdoc/>
        protected override bool PrintMembers(StringBuilder builder)
            => base.PrintMembers(builder);

        /// <inheritdoc/>
        public override int GetHashCode() => base.GetHashCode();

        /// <inheritdoc/>
        public bool Equals(UpdateFirmwareRequestMessage? other)
            => (object)this == other || base.Equals(other);

        /// <summary>
        /// This is the copy constructor the record uses for `with` expressions. It passes the
        /// original to the base copy constructor, which copies the state held in base types; this
        /// type adds no fields of its own.
        /// </summary>
        private UpdateFirmwareRequestMessage(UpdateFirmwareRequestMessage original) : base(original)
        { }
    }

    /// <summary>
    /// Json Serializer extensions for UpdateFirmwareRequestMessage.
    /// </summary>
    public static class UpdateFirmwareRequestMessageJsonSerializer
    {
        /// <summary>
        /// Returns an instance of type <see cref="UpdateFirmwareRequestMessage"/> from <see cref="JsonElement" />.
        /// </summary>
        /// <param name="element">A <see cref="JsonElement" />.</param>
        /// <returns>An instance of type <see cref="UpdateFirmwareRequestMessage"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UpdateFirmwareRequestMessage GetUpdateFirmwareRequestMessage(this JsonElement element) => new UpdateFirmwareRequestMessage(element);

        /// <summary>
        /// Returns an instance of type <see cref="UpdateFirmwareRequestMessage"/> from <see cref="JsonElement" />.
        /// </summary>
        /// <param name="element">A <see cref="JsonElement" />.</param>
        /// <param name="propertyName">Name of property to parse.</param>
        /// <returns>An instance of type <see cref="UpdateFirmwareRequestMessage"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UpdateFirmwareRequestMessage GetUpdateFirmwareRequestMessage(this JsonElement element, String propertyName)
            => element.GetObject(propertyName, GetUpdateFirmwareRequestMessage);

        /// <summary>
        /// Try to returns an instance of type <see cref="UpdateFirmwareRequestMessage"/> from <see cref="JsonElement" />.
        /// </summary>
        /// <param name="element">A <see cref="JsonElement" />.</param>
        /// <param name="propertyName">Name of property to parse.</param>
        /// <returns>An instance of type <see cref="UpdateFirmwareRequestMessage"/> or <c>null</c>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UpdateFirmwareRequestMessage? TryGetUpdateFirmwareRequestMessage(this JsonElement element, String propertyName)
            => element.TryGetObject(propertyName, GetUpdateFirmwareRequestMessage)!;

        /// <summary>
        /// Returns an array of type <see cref="UpdateFirmwareRequestMessage"/> from <see cref="JsonElement" />.
        /// </summary>
        /// <param name="element">A <see cref="JsonElement" />.</param>
        /// <returns>An array of <see cref="UpdateFirmwareRequestMessage"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UpdateFirmwareRequestMessage> GetUpdateFirmwareRequestMessageArray(this JsonElement element)
            => element.GetObjectArray(GetUpdateFirmwareRequestMessage)!;

        /// <summary>
        /// Returns an array of type <see cref="UpdateFirmwareRequestMessage"/> from <see cref="JsonElement" />.
        /// </summary>
        /// <param name="element">A <see cref="JsonElement" />.</param>
        /// <param name="propertyName">Name of property to parse.</param>
        /// <returns>An array of <see cref="UpdateFirmwareRequestMessage"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UpdateFirmwareRequestMessage> GetUpdateFirmwareRequestMessageArray(this JsonElement element, String propertyName)
            => element.GetObjectArray(propertyName, GetUpdateFirmwareRequestMessage)!;

        /// <summary>
        /// Returns an array of type <see cref="UpdateFirmwareRequestMessage"/> from <see cref="JsonElement" />.
        /// </summary>
        /// <param name="element">A <see cref="JsonElement" />.</param>
        /// <param name="propertyName">Name of property to parse.</param>
        /// <returns>An array of <see cref="UpdateFirmwareRequestMessage"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UpdateFirmwareRequestMessage>? TryGetUpdateFirmwareRequestMessageArray(this JsonElement element, String propertyName)
            => element.TryGetObjectArray(propertyName, GetUpdateFirmwareRequestMessage);
    }

    /// <summary>
    /// Xml Serializer extensions for UpdateFirmwareRequestMessage.
    /// </summary>
    public static class UpdateFirmwareRequestMessageXmlSerializer
    {
        /// <summary>
        /// Returns an instance of type <see cref="UpdateFirmwareRequestMessage"/> from <see cref="XmlElement" />.
        /// </summary>
        /// <param name="xmlElement">A <see cref="XmlElement" />.</param>
        /// <param name="defaultPrefix">Default XML prefix for deserialization.</param>
        /// <param name="nsmgr">XML namespace manager.</param>
        /// <returns>An instance of type <see cref="UpdateFirmwareRequestMessage"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UpdateFirmwareRequestMessage GetUpdateFirmwareRequestMessageFromElement(this XmlElement xmlElement, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => new UpdateFirmwareRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Returns an instance of type <see cref="UpdateFirmwareRequestMessage"/> from <see cref="XmlElement" />.
        /// </summary>
        /// <param name="xmlElement">A <see cref="XmlElement" />.</param>
        /// <param name="propertyName">Name of property to parse.</param>
        /// <param name="defaultPrefix">Default XML prefix for deserialization.</param>
        /// <param name="nsmgr">XML namespace manager.</param>
        /// <returns>An instance of type <see cref="UpdateFirmwareRequestMessage"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UpdateFirmwareRequestMessage GetUpdateFirmwareRequestMessageFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateFirmwareRequestMessageFromElement);

        /// <summary>
        /// Try to returns an instance of type <see cref="UpdateFirmwareRequestMessage"/> from <see cref="XmlElement" />.
        /// </summary>
        /// <param name="xmlElement">A <see cref="XmlElement" />.</param>
        /// <param name="propertyName">Name of property to parse.</param>
        /// <param name="defaultPrefix">Default XML prefix for deserialization.</param>
        /// <param name="nsmgr">XML namespace manager.</param>
        /// <returns>An instance of type <see cref="UpdateFirmwareRequestMessage"/> or <c>null</c>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UpdateFirmwareRequestMessage? TryGetUpdateFirmwareRequestMessageFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateFirmwareRequestMessageFromElement)!;

        /// <summary>
        /// Returns an instance of type <see cref="UpdateFirmwareRequestMessage"/> from <see cref="XmlElement" />.
        /// </summary>
        /// <param name="xmlElement">A <see cref="XmlElement" />.</param>
        /// <param name="propertyName">Name of property to parse.</param>
        /// <param name="defaultPrefix">Default XML prefix for deserialization.</param>
        /// <param name="nsmgr">XML namespace manager.</param>
        /// <returns>An array of type <see cref="UpdateFirmwareRequestMessage"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UpdateFirmwareRequestMessage> GetUpdateFirmwareRequestMessageArrayFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateFirmwareRequestMessageFromElement)!;

        /// <summary>
        /// Try to returns an instance of type <see cref="UpdateFirmwareRequestMessage"/> from <see cref="XmlElement" />.
        /// </summary>
        /// <param name="xmlElement">A <see cref="XmlElement" />.</param>
        /// <param name="propertyName">Name of property to parse.</param>
        /// <param name="defaultPrefix">Default XML prefix for deserialization.</param>
        /// <param name="nsmgr">XML namespace manager.</param>
        /// <returns>An array of type <see cref="UpdateFirmwareRequestMessage"/> or <c>null</c>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UpdateFirmwareRequestMessage>? TryGetUpdateFirmwareRequestMessageArrayFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateFirmwareRequestMessageFromElement);
    }

    /// <summary>
    /// Generic Notification response message for UpdateFirmware Messages.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "UpdateFirmwareNotificationMessage")]
    public sealed record UpdateFirmwareNotificationMessage : NotificationMessage
    {
        /// <summary>
        /// Create a new instance of the <see cref="UpdateFirmwareNotificationMessage" />.
        /// </summary>
        /// <param name="request">The original request message that generated this response and it's Correlation Id.</param>
        /// <param name="response">The response that generated this notification.</param>
        /// <param name="targetActorId">The target actor id.</param>
        public UpdateFirmwareNotificationMessage(IUpdateFirmwareRequestMessage request, IResponseMessage response, Guid targetActorId)
           : base(request, response, targetActorId) { }

        /// <summary>
        /// This is used when parsing from JSON. All fields are read by the base.
        /// </summary>
        internal UpdateFirmwareNotificationMessage(JsonElement json)
            : base(json)
        { }

        /// <summary>
        /// This is used when parsing from XML. The prefix and namespace manager default to "ns" and
        /// the 2030.5 namespace in the helpers.
        /// </summary>
        internal UpdateFirmwareNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
        { }

        /// <inheritdoc/>
        public override void ToJson(Utf8JsonWriter writer)
        {
            // This type adds no properties, so the JSON form is exactly the base form.
            base.ToJson(writer);
        }

        /// <inheritdoc/>
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The element name and namespace must match the XmlType attribute on this record.
            // Written XML is then read back under the same name in the "urn:ieee:std:2030.5:ns"
            // namespace.
            await writer.WriteStartElementAsync(null, "UpdateFirmwareNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

            // Attributes must come before child elements. XmlWriter only accepts attributes while
            // the start tag is still open.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

            // Child elements, including the request type under "_rt", are written by the base
            // after the attributes.
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);

            // This closes the element opened above. Start and end must stay balanced for the
            // enclosing document.
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Return the request type of this message.
        /// </summary>
        [JsonPropertyName("_rt")]
        [XmlElement("_rt")]
        public override String RequestType { get => "Actors/Devices/Selmelix/Protocol/OCPP/Requests/UpdateFirmware"; }

        /// <inheritdoc />
        public override String ToString()
        {
            // This mirrors the record-generated ToString, with the type name fixed.
            StringBuilder builder = new StringBuilder();
        
            // nameof keeps the printed name in step with a rename of the record.
            builder.Append(nameof(UpdateFirmwareNotificationMessage));

            builder.Append(" { ");

            // The separator space is added only when PrintMembers reports that it wrote members.
            if (PrintMembers(builder))
                builder.Append(' ');

            // The closing brace is always appended.
            builder.Append('}');

            // The builder is local, so each call starts from an empty buffer.
            return builder.ToString();
        }

        /// <inheritdoc/>
        protected override bool PrintMembers(StringBuilder builder)
            => base.PrintMembers(builder);

        /// <inheritdoc/>
        public override int GetHashCode() => base.GetHashCode();

        /// <inheritdoc/>
        public bool Equals(UpdateFirmwareNotificationMessage? other)
            => (object)this == other || base.Equals(other);

        /// <summary>
        /// This is the copy constructor the record uses for `with` expressions. All state lives in
        /// NotificationMessage, so only the base copy is needed.
        /// </summary>
        private UpdateFirmwareNotificationMessage(UpdateFirmwareNotificationMessage original) : base(original)
        { }
    }
}
