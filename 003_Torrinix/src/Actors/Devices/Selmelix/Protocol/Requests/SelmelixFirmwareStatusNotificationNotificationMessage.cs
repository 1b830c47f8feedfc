/*
 * A sealed record packages a firmware-status-notification request together with the response it
 * produced and a target actor id, as a notification message. The request message's ToNotification
 * in the next file creates it from a live request. The record can also be rebuilt from JSON or
 * XML; both internal constructors read the inner request from a "request" child before the base
 * reads the rest. Writing goes through the base ToJson or through ToXmlAsync, and equality,
 * hashing and printing all defer to the base record. The static class adds JsonElement readers,
 * all of which end in the internal JSON constructor.
 */
#pragma warning disable CS1591
#pragma warning disable IDE0060

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Threading.Tasks;
    using System.Xml;
    using System.Xml.Serialization;
    using Torrinix.Text.Json;

    using Torrinix.Actors.Requests;
    using Torrinix.Messaging;

#nullable enable

    /// <summary>
    /// RequestType carries the same path string that the request message emits as its "_t" Type, so
    /// a notification can be matched to the kind of request it reports. EqualityContract returns
    /// this exact type, which record equality uses to keep differently typed records from comparing
    /// equal.
    /// </summary>
    [XmlType(Namespace="urn:ieee:std:2030.5:ns", TypeName="SelmelixFirmwareStatusNotificationNotificationMessage")]
    public sealed record SelmelixFirmwareStatusNotificationNotificationMessage : NotificationMessage<
        ISelmelixFirmwareStatusNotificationRequest>,
        IEquatable<SelmelixFirmwareStatusNotificationNotificationMessage>
    {
        /// <inheritdoc cref="IMessage.Type" />
        [JsonPropertyName("_rt")]
        [XmlElement("_rt")]
        public override string RequestType => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixFirmwareStatusNotification";
    
        /// <inheritdoc />
        protected override Type EqualityContract => typeof(SelmelixFirmwareStatusNotificationNotificationMessage);
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SelmelixFirmwareStatusNotificationNotificationMessage" /> class.
        /// </summary>
        /// <param name="request">The source {ISelmelixFirmwareStatusNotificationRequest}.</param>
        /// <param name="response">The {IResponseMessage}.</param>
        /// <param name="targetActorId">The target actor id.</param>
        public SelmelixFirmwareStatusNotificationNotificationMessage(
            ISelmelixFirmwareStatusNotificationRequestMessage request,
            IResponseMessage response,
            Guid targetActorId
        ) : base(
            request,
            request.Request,
            response,
            targetActorId)
        { }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SelmelixFirmwareStatusNotificationNotificationMessage" /> class.
        /// </summary>
        /// <param name="json">The {JsonElement}.</param>
        internal SelmelixFirmwareStatusNotificationNotificationMessage(JsonElement json)
            : base(
                json.GetSelmelixFirmwareStatusNotificationRequest("request"), 
                json) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SelmelixFirmwareStatusNotificationNotificationMessage" /> class.
        /// </summary>
        /// <param name="xmlElement">The xml element to read.</param>
        /// <param name="defaultPrefix">The default xml namespace prefix, defaults to 'ns'.</param>
        /// <param name="nsmgr">The optional namespace manager.</param>
        internal SelmelixFirmwareStatusNotificationNotificationMessage(
            XmlElement xmlElement,
            string defaultPrefix,
            XmlNamespaceManager nsmgr)
        : base(
            xmlElement.GetSelmelixFirmwareStatusNotificationRequestFromElement("request", defaultPrefix, nsmgr),
            xmlElement, 
            defaultPrefix, 
            nsmgr) { }

        /// <inheritdoc />
        public override void ToJson(Utf8JsonWriter writer)
        {
            // The record adds no fields of its own, so its JSON is exactly what the base writes.
            base.ToJson(writer);
        }
        
        /// <inheritdoc />
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // Passing a null prefix lets the writer choose or reuse a prefix for the 2030.5
            // namespace. The element is named after this type rather than after any property name.
            await writer.WriteStartElementAsync(null, "SelmelixFirmwareStatusNotificationNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes must be written before any child content, because an XmlWriter cannot add
            // attributes to an element once content has started.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            // This closes the element opened above, so the start and end calls must stay paired
            // around the base writers.
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// The override only forwards to the base. Its bool result tells ToString whether any
        /// member text was appended.
        /// </summary>
        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }
        
        /// <inheritdoc />
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            // This follows the usual record format. If the base prints "A = 1", the result is
            // "SelmelixFirmwareStatusNotificationNotificationMessage { A = 1 }"; if nothing is
            // printed, it is "SelmelixFirmwareStatusNotificationNotificationMessage { }".
            builder.Append("SelmelixFirmwareStatusNotificationNotificationMessage");
            builder.Append(" { ");
            // The extra space before the closing brace is added only when members were printed, so
            // an empty record gets a single space inside the braces.
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }

            builder.Append('}');
            return builder.ToString();
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // The hash comes from the base alone, which stays consistent with Equals because this
            // type holds no extra state.
            return base.GetHashCode();
        }

        /// <inheritdoc />
        public bool Equals(SelmelixFirmwareStatusNotificationNotificationMessage? other)
        {
            // The reference check returns early for the same instance; every other comparison,
            // null included, goes to the base.
            return ReferenceEquals(this, other) || base.Equals(other);
        }

        /// <summary>
        /// Record with-expressions use this copy constructor. It only forwards to the base copy
        /// constructor, because there are no local fields to copy.
        /// </summary>
        private SelmelixFirmwareStatusNotificationNotificationMessage(SelmelixFirmwareStatusNotificationNotificationMessage original)
            : base(original)
        { }
    }
    
    /// <summary>
    /// Serializers for
    /// <see cref="SelmelixFirmwareStatusNotificationNotificationMessage" />.
    /// </summary>
    public static class SelmelixFirmwareStatusNotificationNotificationMessageJsonSerializer
    {
        /// <summary>
        /// The element itself is taken as the message object and handed to the internal JSON
        /// constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixFirmwareStatusNotificationNotificationMessage GetSelmelixFirmwareStatusNotificationNotificationMessage(
            this JsonElement element) => new(element);
        
        /// <summary>
        /// This reads a named property and passes the overload above as the factory, so the nested
        /// object is parsed the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixFirmwareStatusNotificationNotificationMessage GetSelmelixFirmwareStatusNotificationNotificationMessage(
            this JsonElement element,
            string propertyName) =>
                element.GetObject(propertyName, GetSelmelixFirmwareStatusNotificationNotificationMessage);
        
        /// <summary>
        /// This is the tolerant form of the named-property read; its nullable result lets callers
        /// handle the property not yielding a message.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixFirmwareStatusNotificationNotificationMessage? TryGetSelmelixFirmwareStatusNotificationNotificationMessage(
            this JsonElement element,
            string propertyName) => 
                element.TryGetObject(propertyName, GetSelmelixFirmwareStatusNotificationNotificationMessage);

        /// <summary>
        /// Here the element itself is the array, and each item is built through the single-element
        /// overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixFirmwareStatusNotificationNotificationMessage> GetSelmelixFirmwareStatusNotificationNotificationMessageArray(
            this JsonElement element) => 
                element.GetObjectArray(GetSelmelixFirmwareStatusNotificationNotificationMessage);

        /// <summary>
        /// This reads an array stored under a named property, with each entry parsed by the
        /// single-element overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixFirmwareStatusNotificationNotificationMessage> GetSelmelixFirmwareStatusNotificationNotificationMessageArray(
            this JsonElement element,
            string propertyName) => 
                element.GetObjectArray(propertyName, GetSelmelixFirmwareStatusNotificationNotificationMessage);

        /// <summary>
        /// This is the tolerant array read under a named property; its result is nullable, unlike
        /// the non-Try form.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixFirmwareStatusNotificationNotificationMessage>? TryGetSelmelixFirmwareStatusNotificationNotificationMessageArray(
            this JsonElement element,
            string propertyName) => 
                element.TryGetObjectArray(propertyName, GetSelmelixFirmwareStatusNotificationNotificationMessage);
    }
}
