/*
 * Reads and writes the ChangeAvailability request message of the OCPP device protocol in JSON and
 * XML. Two static extension classes turn a JsonElement or XmlElement into the record, either
 * directly or by property name, singly or as a list. Every one of them ends in the record's
 * internal constructors, and the record's ToJson and ToXmlAsync write it back out. The record
 * declares no members beyond its type tag, so parsing of shared fields, equality, hashing and
 * member printing fall through to DeviceRequestMessage.
 */
using System;
using System.IO.Compression;
using System.Buffers;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Security.Principal;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Transactions;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Torrinix;
using Torrinix.Configuration;
using Torrinix.Messaging;
using Torrinix.Actors.Requests;
using Torrinix.Logging;
using Torrinix.Text.Json;
using Torrinix.Actors.Devices.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests
{
    /// <summary>
    /// Every overload funnels into GetChangeAvailabilityRequestMessage(JsonElement), which is
    /// passed as a delegate to the generic JsonElement helpers, so parsing a single element lives
    /// in one place: the record's JSON constructor. The Get and TryGet pairs differ only in which
    /// helper they call, and what happens when the property is absent is decided there.
    /// </summary>
    public static class ChangeAvailabilityRequestMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChangeAvailabilityRequestMessage GetChangeAvailabilityRequestMessage(this JsonElement element) => new ChangeAvailabilityRequestMessage(element);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChangeAvailabilityRequestMessage GetChangeAvailabilityRequestMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetChangeAvailabilityRequestMessage);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChangeAvailabilityRequestMessage TryGetChangeAvailabilityRequestMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetChangeAvailabilityRequestMessage);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChangeAvailabilityRequestMessage> GetChangeAvailabilityRequestMessageArray(this JsonElement element) => element.GetObjectArray(GetChangeAvailabilityRequestMessage);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChangeAvailabilityRequestMessage> GetChangeAvailabilityRequestMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetChangeAvailabilityRequestMessage);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChangeAvailabilityRequestMessage> TryGetChangeAvailabilityRequestMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetChangeAvailabilityRequestMessage);
    } // class ChangeAvailabilityRequestMessageJsonSerializer
}
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests
{
    /// <summary>
    /// Each overload fills the same defaults before reading. A null defaultPrefix becomes "ns", and
    /// a null nsmgr becomes a manager from DefaultNamespaceManager that binds "ns" to
    /// urn:ieee:std:2030.5:ns, the namespace ToXmlAsync writes. The element-only overload is the
    /// delegate handed to the by-name and array helpers.
    /// </summary>
    public static class ChangeAvailabilityRequestMessageXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChangeAvailabilityRequestMessage GetChangeAvailabilityRequestMessageFromElement(
                this XmlElement xmlElement,
                string defaultPrefix = default,
                XmlNamespaceManager nsmgr = default
            )
            => new ChangeAvailabilityRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChangeAvailabilityRequestMessage GetChangeAvailabilityRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetChangeAvailabilityRequestMessageFromElement);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChangeAvailabilityRequestMessage TryGetChangeAvailabilityRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetChangeAvailabilityRequestMessageFromElement);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChangeAvailabilityRequestMessage> GetChangeAvailabilityRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetChangeAvailabilityRequestMessageFromElement);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChangeAvailabilityRequestMessage> TryGetChangeAvailabilityRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetChangeAvailabilityRequestMessageFromElement);
    } // class ChangeAvailabilityRequestMessageXmlSerializer
}

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests
{
    [XmlType("ChangeAvailabilityRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record ChangeAvailabilityRequestMessage : DeviceRequestMessage<IChangeAvailabilityRequest>, IChangeAvailabilityRequestMessage
    {
        /// <summary>
        /// Constant type tag, emitted under "_t" in both JSON and XML, so it never differs between
        /// instances.
        /// </summary>
        [JsonPropertyName("_t")]
        [XmlElement("_t")]
        public override string Type => "Actors/Devices/Selmelix/Protocol/OCPP/Requests/ChangeAvailability";
        /// <summary>
        /// Builds an outgoing message by passing correlation, actorId, request and the optional
        /// source unchanged to the DeviceRequestMessage constructor.
        /// </summary>
        public ChangeAvailabilityRequestMessage(IMessage correlation, Guid actorId, IChangeAvailabilityRequest request, RequestSource? source = default)
            : base(correlation, actorId, request, source) { }
        /// <summary>
        /// Only the nested "request" property is parsed here; the whole element is also handed to
        /// the base constructor.
        /// </summary>
        internal ChangeAvailabilityRequestMessage(JsonElement json) : base(request: json.GetChangeAvailabilityRequest("request"), json: json) { }
        /// <summary>
        /// The nested request child is looked up with an empty prefix rather than defaultPrefix,
        /// while defaultPrefix and nsmgr go on to the base constructor with the element.
        /// </summary>
        internal ChangeAvailabilityRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(request: xmlElement.GetChangeAvailabilityRequestFromElement("request", "", nsmgr),
                xmlElement: xmlElement,
                defaultPrefix,
                nsmgr: nsmgr
                ) { }
        /// <summary>
        /// Adds nothing to the base output, since the record declares no serialized members beyond
        /// the overridden Type.
        /// </summary>
        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // XmlWriter accepts attributes only before any child content, so the start element,
            // attributes, child elements and end element must be written in this order.
            await writer.WriteStartElementAsync(null, "ChangeAvailabilityRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        /// <summary>
        /// Follows the record print layout: if PrintMembers appends "X" and returns true, the
        /// result is "ChangeAvailabilityRequestMessage { X }". If it returns false, the spacer is
        /// skipped, giving "ChangeAvailabilityRequestMessage { }".
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("ChangeAvailabilityRequestMessage");
            builder.Append(" { ");
            if (PrintMembers(builder))
                builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }
        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }
        /// <summary>
        /// Hashing and equality both defer to the base, which stays consistent because this record
        /// adds no members; the ReferenceEquals check only shortcuts comparing an instance with
        /// itself.
        /// </summary>
        public override int GetHashCode() => base.GetHashCode();
        public bool Equals(ChangeAvailabilityRequestMessage other) => ReferenceEquals(this, other) || base.Equals(other);
        /// <summary>
        /// Names this exact type for record equality, which compares EqualityContract, so other
        /// DeviceRequestMessage subtypes with equal base values are kept distinct.
        /// </summary>
        protected override Type EqualityContract => typeof(ChangeAvailabilityRequestMessage);
        /// <summary>
        /// Copy constructor used by record cloning, as in with-expressions.
        /// </summary>
        private ChangeAvailabilityRequestMessage(ChangeAvailabilityRequestMessage original) : base(original) { }
        /// <summary>
        /// Pairs this request with its response to build the ChangeAvailabilityNotificationMessage
        /// for targetActorId.
        /// </summary>
        protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
        {
            return new ChangeAvailabilityNotificationMessage(this, response, targetActorId);
        }
    } // sealed record ChangeAvailabilityRequestMessage : DeviceRequestMessage<IChangeAvailabilityRequest>, IChangeAvailabilityRequestMessage
}
