/*
 * A sealed record for the notification that pairs a Graph Get request with its response and a
 * target actor id. It adds no state of its own, so construction from JSON or XML, JSON writing,
 * member printing, hashing and equality all defer to NotificationMessage. What it adds is its XML
 * element name and the RequestType value "Graph/Requests/Get". GetRequestMessage.ToNotification
 * creates instances through the public constructor.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix;
using Torrinix.Graph;
using Torrinix.Graph.Requests;
using Torrinix.Messaging;

#nullable enable

namespace Torrinix.Graph.Requests
{
    /// <summary>
    /// The XmlType name and namespace match the element that ToXmlAsync writes by hand.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GetNotificationMessage")]
    public sealed record GetNotificationMessage : NotificationMessage
    {
        public GetNotificationMessage(
            IGetRequestMessage request,
            IResponseMessage response,
            Guid targetActorId)
            : base(
                request,
                response,
                targetActorId)
        {
        }

        /// <summary>
        /// GetNotificationMessageJsonSerializer reaches this constructor through its element
        /// factory.
        /// </summary>
        internal GetNotificationMessage(JsonElement json)
            : base(json)
        {
        }

        /// <summary>
        /// This constructor expects the prefix and manager already resolved to non-null values.
        /// </summary>
        internal GetNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(xmlElement, defaultPrefix, nsmgr)
        {
        }

        /// <summary>
        /// The base writes all content, because this record declares no fields.
        /// </summary>
        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // With a null prefix, the writer reuses a prefix already in scope for the namespace or
            // declares it itself.
            await writer.WriteStartElementAsync(null, nameof(GetNotificationMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // XmlWriter requires attributes before any child content, so swapping this call with
            // the next would make the writer throw.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        /// <summary>
        /// The "_rt" value is the same string as GetRequestMessage.Type, which ties a notification
        /// to the kind of request it answers.
        /// </summary>
        [JsonPropertyName("_rt"), XmlElement("_rt")]
        public override string RequestType => "Graph/Requests/Get";
        
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(nameof(GetNotificationMessage));
            sb.Append(" { ");
            // The trailing space is added only when PrintMembers wrote something. With no members,
            // the output is "GetNotificationMessage { }".
            if (PrintMembers(sb))
            {
                sb.Append(' ');
            }

            sb.Append('}');
            return sb.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool Equals(GetNotificationMessage? other)
        {
            // A same-instance check returns true at once. Otherwise base equality covers all
            // state, since this record adds none.
            return ReferenceEquals(this, other) || base.Equals(other);
        }
    }
}
