/*
 * Wraps a reset-aggregator request in a grain request message that can be built directly, from
 * JSON or from XML, and written back in either format. When parsing, the inner request is read
 * from the "request" property by the request's own JSON or XML reader, and the base message is
 * handed the same element to read the rest. JSON output, equality, hashing and member printing
 * defer to the GrainRequestMessage base. This record adds the XML root element, the type tag and
 * the notification it turns into.
 */
using Torrinix.Actors.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using System.Threading.Tasks;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.CSIP.Requests
{
    /// <summary>
    /// A request to reset an aggregator to its default configuration.
    /// </summary>
    [XmlType("ResetAggregatorRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record ResetAggregatorRequestMessage : GrainRequestMessage<IResetAggregatorRequest>, IResetAggregatorRequestMessage
    {
        /// <inheritdoc />
        public ResetAggregatorRequestMessage(IMessage correlation, Guid actorId, IResetAggregatorRequest request, RequestSource? source = default)
            : base(correlation, actorId, request, source)
        { }

        /// <inheritdoc />
        internal ResetAggregatorRequestMessage(JsonElement json)
            : base(ResetAggregatorRequestJsonSerializer.GetResetAggregatorRequest(json, "request"), json)
        { }

        /// <inheritdoc />
        internal ResetAggregatorRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(ResetAggregatorRequestXmlSerializer.GetResetAggregatorRequestFromElement(xmlElement, "request", defaultPrefix: defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
        { }

        /// <inheritdoc />
        public override void ToJson(Utf8JsonWriter writer)
        {
            // This record adds no JSON properties of its own beyond what the base writes.
            base.ToJson(writer);
        }

        /// <inheritdoc />
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The root element is written in the IEEE 2030.5 namespace, matching the XmlType
            // attribute, so the XML readers with their default namespace manager can find it
            // again.
            await writer.WriteStartElementAsync(null, "ResetAggregatorRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes must come before child elements, because XmlWriter rejects attributes
            // once element content has started.
            await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <inheritdoc />
        [JsonPropertyName("_t")]
        [XmlElement("_t")]
        public override string Type => "Actors/CSIP/Requests/ResetAggregator";

        /// <inheritdoc />
        protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
            => new ResetAggregatorNotificationMessage(this, response, targetActorId);

        /// <inheritdoc />
        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append("ResetAggregatorRequestMessage");
            stringBuilder.Append(" { ");

            // A space is added only when PrintMembers wrote something, giving
            // "ResetAggregatorRequestMessage { ... }" or, with nothing to print,
            // "ResetAggregatorRequestMessage { }".
            if(PrintMembers(stringBuilder))
                stringBuilder.Append(' ');

            stringBuilder.Append('}');

            return stringBuilder.ToString();
        }

        /// <inheritdoc />
        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <inheritdoc />
        public bool Equals(ResetAggregatorRequestMessage? other)
        {
            // The reference check settles the identical case at once; otherwise the base Equals
            // decides, since this record declares no fields of its own.
            return ReferenceEquals(this, other) || base.Equals((GrainRequestMessage<IResetAggregatorRequest>?)other);
        }

        /// <summary>
        /// Copy constructor used by with-expressions; there is no state here beyond what the base
        /// copies.
        /// </summary>
        private ResetAggregatorRequestMessage(ResetAggregatorRequestMessage original) : base(original)
        { }
    }
}
