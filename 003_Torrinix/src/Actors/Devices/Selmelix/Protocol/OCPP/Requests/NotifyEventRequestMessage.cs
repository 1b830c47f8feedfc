/*
 * Wraps an INotifyEventRequest payload in a request message addressed to an actor, and converts it
 * to and from JSON and XML. Callers build it from a correlation message, an actor id, the payload
 * and an optional source. The internal constructors rebuild it from a "request" JSON property or
 * XML child, and the base class reads the remaining fields from the same element. Serialization
 * writes the "_t" type tag and leaves the body to the base class. ToNotification pairs the message
 * with a response to form a NotifyEventNotificationMessage.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.Http;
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
using Torrinix.Actors.Requests;
using Torrinix.Configuration;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;

#nullable enable

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests
{
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "NotifyEventRequestMessage")]
    public sealed record NotifyEventRequestMessage : GrainRequestMessage<INotifyEventRequest>, INotifyEventRequestMessage
    {
        /// <summary>
        /// Record equality compares this type token, so a record of another type that shares the
        /// same base compares unequal to this one.
        /// </summary>
        protected override Type EqualityContract => typeof(NotifyEventRequestMessage);

        public NotifyEventRequestMessage(
            IMessage correlation,
            Guid actorId,
            INotifyEventRequest request,
            RequestSource? source = null
        )
           : base(correlation, actorId, request, source)
        {
        }

        /// <summary>
        /// The payload is read from the "request" property first, then the base constructor parses
        /// the shared fields from the same JSON object.
        /// </summary>
        internal NotifyEventRequestMessage(JsonElement json)
            : base(json.GetNotifyEventRequest("request"), json)
        {
        }

        /// <summary>
        /// The nested "request" element is looked up with an empty prefix and the caller's
        /// namespace manager; defaultPrefix is passed only to the base reader.
        /// </summary>
        internal NotifyEventRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(xmlElement.GetNotifyEventRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
        {
        }

        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // A null prefix leaves the writer to look up or choose a prefix for the namespace;
            // attributes have to follow the start tag before any child element, or XmlWriter
            // rejects them.
            await writer.WriteStartElementAsync(null, nameof(NotifyEventRequestMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

            await WriteXmlElementsAsync(writer).ConfigureAwait(false);

            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        [JsonPropertyName("_t")]
        [XmlElement("_t")]
        public override string Type => "Actors/Devices/Selmelix/Protocol/OCPP/Requests/NotifyEvent";

        /// <summary>
        /// The notification keeps this request, the response and the target actor id together, so a
        /// receiver sees both sides of the exchange.
        /// </summary>
        protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new NotifyEventNotificationMessage(this, response, targetActorId);

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("NotifyEventRequestMessage");
            builder.Append(" { ");
            // When PrintMembers reports that it wrote members, a space goes before the brace,
            // giving "NotifyEventRequestMessage { A = 1 }"; otherwise the result is
            // "NotifyEventRequestMessage { }".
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

        public bool Equals(NotifyEventRequestMessage? other)
        {
            return (object)this == other || base.Equals(other);
        }

        /// <summary>
        /// Copy constructor used by with expressions; it only forwards to the base copy because
        /// this type declares no fields of its own.
        /// </summary>
        private NotifyEventRequestMessage(NotifyEventRequestMessage original)
            : base(original)
        {
        }
    }
}
