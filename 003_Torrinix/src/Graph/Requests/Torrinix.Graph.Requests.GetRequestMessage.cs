/*
 * A sealed record for a request to read a Graph resource, built on GraphTokenRequestMessage with
 * an IGraphResourceRequest payload and exposed as IGetRequestMessage. It is created either from a
 * correlation message, actor id, payload and optional source, or from JSON or XML, where the
 * payload is read from "request" before the base reads the rest. Its Type value
 * "Graph/Requests/Get" identifies it. ToNotification wraps it with a response into a
 * GetNotificationMessage. Printing, hashing and equality defer to the base, because no fields are
 * added.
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
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GetRequestMessage")]
    public sealed record GetRequestMessage : GraphTokenRequestMessage<IGraphResourceRequest>, IGetRequestMessage
    {
        /// <summary>
        /// The source defaults to null. It is passed to the base constructor without any check.
        /// </summary>
        public GetRequestMessage(
            IMessage correlation,
            Guid actorId,
            IGraphResourceRequest request,
            RequestSource? source = null)
            : base(
                correlation,
                actorId,
                request,
                source)
        {
        }

        /// <summary>
        /// The payload is parsed from the "request" property first. The base constructor then
        /// receives both that payload and the whole element for its remaining fields.
        /// </summary>
        internal GetRequestMessage(JsonElement json)
            : base(
                  json.GetGraphResourceRequest("request"),
                  json)
        {
        }

        /// <summary>
        /// The "request" child is looked up with an empty prefix rather than defaultPrefix, using
        /// the same manager. The base constructor then reads the other fields with defaultPrefix.
        /// </summary>
        internal GetRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(
                  xmlElement.GetGraphResourceRequestFromElement("request", "", nsmgr),
                  xmlElement,
                  defaultPrefix, nsmgr)
        {
        }

        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        /// <summary>
        /// Attributes are written before child elements, as XmlWriter requires. The element name
        /// and namespace match the XmlType attribute.
        /// </summary>
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, nameof(GetRequestMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        [JsonPropertyName("_t"), XmlElement("_t")]
        public override string Type => "Graph/Requests/Get";
        
        protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
        {
            // Each call builds a new notification holding this request, the given response and the
            // target actor id.
            return new GetNotificationMessage(this, response, targetActorId);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(nameof(GetRequestMessage));
            sb.Append(" { ");
            // The extra space is written only when members were printed, so an empty member list
            // yields "GetRequestMessage { }".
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

        public bool Equals(GetRequestMessage? other)
        {
            // A same-instance check returns true at once. Otherwise equality is decided by the
            // base comparison.
            return ReferenceEquals(this, other) || base.Equals(other);
        }
    }
}
