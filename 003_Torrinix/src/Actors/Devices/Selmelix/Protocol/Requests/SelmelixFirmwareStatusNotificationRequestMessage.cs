/*
 * A sealed record carries an ISelmelixFirmwareStatusNotificationRequest to an actor id, along with
 * a correlation message and an optional source, as a grain request message. Its "_t" Type string
 * names the request kind. The record can be rebuilt from JSON or XML, reading the inner request
 * from a "request" child, and it can be written back through the base ToJson or through
 * ToXmlAsync. ToNotification pairs it with a response and a target actor id to build the
 * notification record from the previous file, which takes its request from this message. One
 * static class reads the record from JsonElement values and another from XmlElement values. The
 * XML readers fill in the "ns" prefix and a namespace manager for the 2030.5 namespace when the
 * caller omits them.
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
    /// The Type string here is identical to the notification's RequestType, tying the two records
    /// to one request kind. EqualityContract pins record equality to this exact type.
    /// </summary>
    [XmlType(Namespace="urn:ieee:std:2030.5:ns", TypeName="SelmelixFirmwareStatusNotificationRequestMessage")]
    public sealed record SelmelixFirmwareStatusNotificationRequestMessage : GrainRequestMessage<
        ISelmelixFirmwareStatusNotificationRequest>, 
        ISelmelixFirmwareStatusNotificationRequestMessage,
        IEquatable<SelmelixFirmwareStatusNotificationRequestMessage>
    {
        /// <inheritdoc cref="IMessage.Type" />
        [JsonPropertyName("_t")]
        [XmlElement("_t")]
        public override string Type => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixFirmwareStatusNotification";
    
        /// <inheritdoc />
        protected override Type EqualityContract => typeof(SelmelixFirmwareStatusNotificationRequestMessage);
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SelmelixFirmwareStatusNotificationRequestMessage" /> class.
        /// </summary>
        /// <param name="correlation">A correlation {IMessage}.</param>
        /// <param name="actorId">The {ICodeGrain"} id.</param>
        /// <param name="request">The {ISelmelixFirmwareStatusNotificationRequest}.</param>
        /// <param name="source">The {RequestSource}.</param>
        public SelmelixFirmwareStatusNotificationRequestMessage(
            IMessage correlation,
            Guid actorId,
            ISelmelixFirmwareStatusNotificationRequest request,
            RequestSource? source = default)
            : base(correlation, actorId, request, source) { }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SelmelixFirmwareStatusNotificationRequestMessage" /> class.
        /// </summary>
        /// <param name="json">The {JsonElement}.</param>
        internal SelmelixFirmwareStatusNotificationRequestMessage(JsonElement json)
            : base(
                json.GetSelmelixFirmwareStatusNotificationRequest("request"), 
                json) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SelmelixFirmwareStatusNotificationRequestMessage" /> class.
        /// </summary>
        /// <param name="xmlElement">The xml element to read.</param>
        /// <param name="defaultPrefix">The default xml namespace prefix, defaults to 'ns'.</param>
        /// <param name="nsmgr">The optional namespace manager.</param>
        internal SelmelixFirmwareStatusNotificationRequestMessage(
            XmlElement xmlElement,
            string defaultPrefix,
            XmlNamespaceManager nsmgr)
        : base(
            xmlElement.GetSelmelixFirmwareStatusNotificationRequestFromElement("request", "", nsmgr),
            xmlElement, 
            defaultPrefix, 
            nsmgr) { }

        /// <inheritdoc />
        public override void ToJson(Utf8JsonWriter writer)
        {
            // No members are declared beyond the base, so the JSON body is produced entirely by
            // the base.
            base.ToJson(writer);
        }
        
        /// <inheritdoc />
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The element name is the type name in the 2030.5 namespace, so XML readers must
            // expect this name when this record is written directly.
            await writer.WriteStartElementAsync(null, "SelmelixFirmwareStatusNotificationRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attribute writing has to come first; once child elements have been written, the
            // XmlWriter can no longer attach attributes to this element.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            // Child elements, including the wrapped request as far as the base writes it, go
            // inside the open element.
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            // This end call balances the start call above; without it, later writes would nest
            // inside this element.
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// This forwards to the base. Its return value decides whether ToString adds a space before
        /// the closing brace.
        /// </summary>
        protected override bool PrintMembers(StringBuilder builder)
        {
            // The base is the only source of member text, so printed output changes only if the
            // base members change.
            return base.PrintMembers(builder);
        }
        
        /// <inheritdoc />
        public override string ToString()
        {
            // The builder assembles "TypeName { members }" in the same shape the compiler produces
            // for records.
            StringBuilder builder = new StringBuilder();
            builder.Append("SelmelixFirmwareStatusNotificationRequestMessage");
            builder.Append(" { ");
            // For example, if the base appends "ActorId = x" and returns true, the result is
            // "SelmelixFirmwareStatusNotificationRequestMessage { ActorId = x }". If it returns
            // false, the result is "SelmelixFirmwareStatusNotificationRequestMessage { }".
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }

            // The closing brace is always appended, whether or not members were printed.
            builder.Append('}');
            return builder.ToString();
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // The hash is taken wholly from the base, which matches Equals because this type keeps
            // no additional state.
            return base.GetHashCode();
        }

        /// <inheritdoc />
        public bool Equals(SelmelixFirmwareStatusNotificationRequestMessage? other)
        {
            // The identity check short-circuits comparing an instance with itself; all other
            // cases, including null, rely on the base comparison.
            return ReferenceEquals(this, other) || base.Equals(other);
        }

        /// <inheritdoc cref="IGrainRequestMessage.ToNotification" />
        protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => 
            new SelmelixFirmwareStatusNotificationNotificationMessage(this, response, targetActorId);

        /// <summary>
        /// This copy constructor backs with-expressions. It defers to the base copy constructor,
        /// because this record has no fields of its own.
        /// </summary>
        private SelmelixFirmwareStatusNotificationRequestMessage(SelmelixFirmwareStatusNotificationRequestMessage original)
            : base(original)
        { }
    }
    
    /// <summary>
    /// Serializers for
    /// <see cref="SelmelixFirmwareStatusNotificationRequestMessage" />.
    /// </summary>
    public static class SelmelixFirmwareStatusNotificationRequestMessageJsonSerializer
    {

        /// <summary>
        /// The given element is treated as the whole message and passed to the internal JSON
        /// constructor, which reads "request" from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixFirmwareStatusNotificationRequestMessage GetSelmelixFirmwareStatusNotificationRequestMessage(
            this JsonElement element) => new(element);
        
        /// <summary>
        /// The named property is resolved and then parsed with the overload above as the factory.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixFirmwareStatusNotificationRequestMessage GetSelmelixFirmwareStatusNotificationRequestMessage(
            this JsonElement element,
            string propertyName) =>
                element.GetObject(propertyName, GetSelmelixFirmwareStatusNotificationRequestMessage);
        
        /// <summary>
        /// This is the tolerant variant for a named property; the nullable return lets callers cope
        /// with the property not yielding a message.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixFirmwareStatusNotificationRequestMessage? TryGetSelmelixFirmwareStatusNotificationRequestMessage(
            this JsonElement element,
            string propertyName) => 
                element.TryGetObject(propertyName, GetSelmelixFirmwareStatusNotificationRequestMessage);

        /// <summary>
        /// The element is itself a JSON array, and each entry is built with the single-element
        /// overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixFirmwareStatusNotificationRequestMessage> GetSelmelixFirmwareStatusNotificationRequestMessageArray(
            this JsonElement element) => 
                element.GetObjectArray(GetSelmelixFirmwareStatusNotificationRequestMessage);

        /// <summary>
        /// This reads an array held under a named property; each item goes through the
        /// single-element overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixFirmwareStatusNotificationRequestMessage> GetSelmelixFirmwareStatusNotificationRequestMessageArray(
            this JsonElement element,
            string propertyName) => 
                element.GetObjectArray(propertyName, GetSelmelixFirmwareStatusNotificationRequestMessage);

        /// <summary>
        /// This is the tolerant array variant under a named property; its return type is nullable,
        /// unlike the non-Try form.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixFirmwareStatusNotificationRequestMessage>? TryGetSelmelixFirmwareStatusNotificationRequestMessageArray(
            this JsonElement element,
            string propertyName) => 
                element.TryGetObjectArray(propertyName, GetSelmelixFirmwareStatusNotificationRequestMessage);
    }

    /// <summary>
    /// Serializers for
    /// <see cref="SelmelixFirmwareStatusNotificationRequestMessage" />. 
    /// </summary>
    public static class SelmelixFirmwareStatusNotificationRequestMessageXmlSerializer
    {
        /// <summary>
        /// A null prefix becomes "ns", and a null manager is built from this element for the "ns"
        /// prefix and the 2030.5 namespace URI. For example, calling with only the element passes
        /// "ns" and a freshly built manager to the constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixFirmwareStatusNotificationRequestMessage GetSelmelixFirmwareStatusNotificationRequestMessageFromElement(
            this XmlElement xmlElement,
            string? defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default)
        {
            // When nsmgr is null, a new namespace manager is built on each call, so callers
            // reading many elements can pass one in to reuse it.
            return new SelmelixFirmwareStatusNotificationRequestMessage(
                xmlElement, 
                defaultPrefix ?? "ns", 
                nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));
        }

        /// <summary>
        /// Resolving the prefix and manager here means the child element is parsed with the same
        /// values as its parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixFirmwareStatusNotificationRequestMessage GetSelmelixFirmwareStatusNotificationRequestMessageFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default)
        {
            // The single-element overload is passed as the factory, so the named child is read
            // exactly as a direct element would be.
            return XmlElementExtensions.GetObjectFromElement(
                xmlElement, 
                propertyName, 
                defaultPrefix ?? "ns",
                nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
                GetSelmelixFirmwareStatusNotificationRequestMessageFromElement);
        }

        /// <summary>
        /// This is the tolerant lookup of a named child; the nullable result lets callers handle
        /// the child not producing a message.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixFirmwareStatusNotificationRequestMessage? TryGetSelmelixFirmwareStatusNotificationRequestMessageFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default)
        {
            // Defaults are resolved before delegating, so the factory never receives a null prefix
            // or a null manager.
            return XmlElementExtensions.TryGetObjectFromElement(
                xmlElement, 
                propertyName, 
                defaultPrefix ?? "ns", 
                nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
                GetSelmelixFirmwareStatusNotificationRequestMessageFromElement);
        }

        /// <summary>
        /// Gets a value of type {IReadOnlyList{SelmelixFirmwareStatusNotificationRequestMessage}} from an <see cref="XmlElement" /> child element {propertyName}.
        /// </summary>
        /// <param name="xmlElement">The {XmlElement}.</param>
        /// <param name="propertyName">The property's name on {xmlElement}.</param>
        /// <param name="defaultPrefix">The default xml namespace prefix.</param>
        /// <param name="nsmgr">The xml {XmlNamespaceManager}.</param>
        /// <returns>An {IReadOnlyList{SelmelixFirmwareStatusNotificationRequestMessage}}.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixFirmwareStatusNotificationRequestMessage> GetSelmelixFirmwareStatusNotificationRequestMessageArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default)
        {
            // Each matching child becomes one list item through the single-element overload, and
            // all items share the resolved prefix and manager.
            return XmlElementExtensions.GetObjectArrayFromElement(
                xmlElement, 
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
                GetSelmelixFirmwareStatusNotificationRequestMessageFromElement);
        }

        /// <summary>
        /// Tries to get a value of type {IReadOnlyList{SelmelixFirmwareStatusNotificationRequestMessage}} from an <see cref="XmlElement" /> child element {propertyName}.
        /// </summary>
        /// <param name="xmlElement">The {XmlElement}.</param>
        /// <param name="propertyName">The property's name on {xmlElement}.</param>
        /// <param name="defaultPrefix">The default xml namespace prefix.</param>
        /// <param name="nsmgr">The xml {XmlNamespaceManager}.</param>
        /// <returns>An {IReadOnlyList{SelmelixFirmwareStatusNotificationRequestMessage}}?.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixFirmwareStatusNotificationRequestMessage>? TryGetSelmelixFirmwareStatusNotificationRequestMessageArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default)
        {
            // This is the tolerant list read; the nullable return distinguishes a list from no
            // result, while items are built as in the non-Try form.
            return XmlElementExtensions.TryGetObjectArrayFromElement(
                xmlElement, 
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
                GetSelmelixFirmwareStatusNotificationRequestMessageFromElement);
        }

    }
}
