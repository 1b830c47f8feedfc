/*
 * Defines the request message record for adding a HesApplication version, along with JSON and XML
 * extension classes that read it. A message wraps an IAddHesApplicationVersionRequest payload and
 * passes the correlation, actor id and optional source on to RequestMessage. When a message is
 * read from JSON or XML, the constructors first parse the nested "request" payload, then hand the
 * same element to the base for the shared fields. ToNotification links this type to
 * AddHesApplicationVersionNotificationMessage. The two serializer classes follow the same pattern
 * as those for RemoveHesApplicationVersionRequest.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Xml;
using System.Text;
using System.Threading.Tasks;
using System.Text.Json;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Text.Json.Serialization;
using Torrinix.Text.Json;
using Torrinix.Messaging;
using Torrinix.Graph;
using Torrinix.Actors.HesApplications.Requests;

//This file has been generated

namespace Torrinix.Actors.HesApplications.Requests
{
    /// <summary>
    /// The XmlType namespace is the same literal that ToXmlAsync writes, so both name the element
    /// in one namespace.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddHesApplicationVersionRequestMessage")]
    public sealed record AddHesApplicationVersionRequestMessage : RequestMessage<IAddHesApplicationVersionRequest>, IAddHesApplicationVersionRequestMessage
    { 
        protected override Type EqualityContract => typeof(AddHesApplicationVersionRequestMessage);
        
        /// <summary>
        /// source is optional, defaults to null and is passed to the base unchanged.
        /// </summary>
        public AddHesApplicationVersionRequestMessage(IMessage correlation, Guid actorId, IAddHesApplicationVersionRequest request, RequestSource? source = null)
            : base(correlation, actorId, request, source) { }

        /// <summary>
        /// The nested payload is read from the "request" property through
        /// GetAddHesApplicationVersionRequest, and then the whole element goes to the base for the
        /// shared fields.
        /// </summary>
        internal AddHesApplicationVersionRequestMessage(JsonElement json) 
            : base(request: json.GetAddHesApplicationVersionRequest("request"), json) { }

        /// <summary>
        /// The nested "request" child is read with an explicit empty prefix rather than the outer
        /// defaultPrefix, while nsmgr is shared with the outer element.
        /// </summary>
        internal AddHesApplicationVersionRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(request: xmlElement.GetAddHesApplicationVersionRequestFromElement("request", "", nsmgr: nsmgr), xmlElement, defaultPrefix!, nsmgr: nsmgr) { }
        
        public override void ToJson(Utf8JsonWriter writer)
            => base.ToJson(writer);

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The order matches the notification's: start element in the "urn:ieee:std:2030.5:ns"
            // namespace, then attributes, then child elements, then the end element.
            await writer.WriteStartElementAsync(null, "AddHesApplicationVersionRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// This Type string is the same literal as the notification's RequestType.
        /// </summary>
        [JsonPropertyName("_t"), XmlElement("_t")]
        public override string Type => "Actors/HesApplications/Requests/AddHesApplicationVersion";

        /// <summary>
        /// This message is passed as the request, so the new notification carries it together with
        /// the given response and target actor id.
        /// </summary>
        protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
            => new AddHesApplicationVersionNotificationMessage(this, response, targetActorId);

        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("AddHesApplicationVersionRequestMessage");
            builder.Append(" { ");
            // A space goes before the closing brace only when PrintMembers reports that it printed
            // members, which gives "AddHesApplicationVersionRequestMessage { }" when none are
            // printed.
            if (this.PrintMembers(builder)){ builder.Append(' '); }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
            => base.PrintMembers(builder);

        public override int GetHashCode()
            => base.GetHashCode();

        /// <summary>
        /// Reference identity gives a quick true; otherwise the base record comparison decides,
        /// since this type adds no members of its own to compare.
        /// </summary>
        public bool Equals(AddHesApplicationVersionRequestMessage? other)
            => (object)this == other || base.Equals((RequestMessage<IAddHesApplicationVersionRequest>?)other);
    }
}

namespace Torrinix.Actors.HesApplications.Requests
{
    /// <summary>
    /// These extension methods read the message from JSON, and every overload ends in the internal
    /// JsonElement constructor.
    /// </summary>
    public static class AddHesApplicationVersionRequestMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHesApplicationVersionRequestMessage GetAddHesApplicationVersionRequestMessage(this JsonElement element)
            => new (element);

        /// <summary>
        /// The static lambda captures nothing and reuses the single-element overload on the value
        /// found under propertyName.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHesApplicationVersionRequestMessage GetAddHesApplicationVersionRequestMessage(this JsonElement element, string propertyName)
            => element.GetObject(propertyName, static (e) => e.GetAddHesApplicationVersionRequestMessage());

        /// <summary>
        /// The return type is nullable, unlike the Get overload's, so callers must expect null.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHesApplicationVersionRequestMessage? TryGetAddHesApplicationVersionRequestMessage(this JsonElement element, string propertyName)
            => element.TryGetObject(propertyName, static (e) => e.GetAddHesApplicationVersionRequestMessage());

        /// <summary>
        /// Without a propertyName, the element itself is passed to GetObjectArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHesApplicationVersionRequestMessage> GetAddHesApplicationVersionRequestMessageArray(this JsonElement element)
            => element.GetObjectArray(static (e) => e.GetAddHesApplicationVersionRequestMessage());

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHesApplicationVersionRequestMessage> GetAddHesApplicationVersionRequestMessageArray(this JsonElement element, string propertyName)
            => element.GetObjectArray(propertyName, static (e) => e.GetAddHesApplicationVersionRequestMessage());

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHesApplicationVersionRequestMessage>? TryGetAddHesApplicationVersionRequestMessageArray(this JsonElement element, string propertyName)
            => element.TryGetObjectArray(propertyName, static (e) => e.GetAddHesApplicationVersionRequestMessage());
    }
}

namespace Torrinix.Actors.HesApplications.Requests
{
    /// <summary>
    /// In every overload of this XML counterpart, a null defaultPrefix becomes "ns" and a null
    /// nsmgr comes from DefaultNamespaceManager() on the element.
    /// </summary>
    public static class AddHesApplicationVersionRequestMessageXmlSerializer
    {
        /// <summary>
        /// The outer prefix defaults to "ns", but the constructor reads the nested request with "",
        /// so the two levels can use different prefixes.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHesApplicationVersionRequestMessage GetAddHesApplicationVersionRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => new(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager());

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHesApplicationVersionRequestMessage GetAddHesApplicationVersionRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetAddHesApplicationVersionRequestMessageFromElement);
        
        /// <summary>
        /// The result is nullable; items are built through this class's own method group, so the
        /// parsing stays in the internal XmlElement constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHesApplicationVersionRequestMessage? TryGetAddHesApplicationVersionRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetAddHesApplicationVersionRequestMessageFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHesApplicationVersionRequestMessage> GetAddHesApplicationVersionRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetAddHesApplicationVersionRequestMessageFromElement);
        
        /// <summary>
        /// This is the nullable-list form of the array overload above, with the same defaults
        /// resolved before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHesApplicationVersionRequestMessage>? TryGetAddHesApplicationVersionRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetAddHesApplicationVersionRequestMessageFromElement);
    }
}
#nullable restore
