/*
 * Defines the request record sent to an actor to fetch a Selmelix activity log. When it is rebuilt
 * from JSON or XML, the payload is read from a "request" member first. That payload goes to the
 * GrainRequestMessage base together with the element, and the base holds all the state.
 * Serialization reuses the base writers, and XML output is wrapped in an element named after the
 * type, in the fixed namespace.
 */
namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    using System;
    using System.Text;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Threading.Tasks;
    using System.Xml;
    using System.Xml.Serialization;
    using Activities;
    using Torrinix.Actors.Requests;
    using Torrinix.Messaging;
    using Torrinix.Text.Json;

    /// <summary>
    /// Request for a Selmelix activity log, carrying an ISelmelixActivityLogGetRequest payload; equality,
    /// hashing and printing defer to GrainRequestMessage.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixActivityLogGetRequestMessage")]
    public sealed record SelmelixActivityLogGetRequestMessage : GrainRequestMessage<ISelmelixActivityLogGetRequest>, ISelmelixActivityLogGetRequestMessage, System.IEquatable<SelmelixActivityLogGetRequestMessage>
    {
        /// <summary>
        /// Record equality compares this contract, which tells this type apart from another request
        /// record that has the same payload.
        /// </summary>
        protected override Type EqualityContract => typeof(SelmelixActivityLogGetRequestMessage);

        /// <summary>
        /// source may be omitted; it then defaults to null and is passed to the base as is.
        /// </summary>
        public SelmelixActivityLogGetRequestMessage(IMessage correlation, Guid actorId, ISelmelixActivityLogGetRequest request, RequestSource? source = default) : base(correlation, actorId, request, source) { }

        /// <summary>
        /// The payload is parsed from the "request" property before the base constructor runs. The
        /// base therefore receives a built request and the whole element for its own fields.
        /// </summary>
        internal SelmelixActivityLogGetRequestMessage(JsonElement json) : base(json.GetSelmelixActivityLogGetRequest("request"), json) { }

        /// <summary>
        /// Follows the same order as the JSON path: the "request" child is parsed with the caller's
        /// namespace manager, and then the base reads the remaining fields from the element.
        /// </summary>
        internal SelmelixActivityLogGetRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetSelmelixActivityLogGetRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr) { }

        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(default, "SelmelixActivityLogGetRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            // Attributes come before child elements because XmlWriter cannot add attributes once
            // content has been written.
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// This is a constant type tag, serialized as "_t" in both JSON and XML.
        /// </summary>
        [XmlElement("_t")]
        [JsonPropertyName("_t")]
        public override string Type => "Actors/Devices/Selmelix/Requests/SelmelixActivityLogGet";

        /// <summary>
        /// Each response to this request is reported as a SelmelixActivityLogGetNotificationMessage
        /// that keeps this request as its source.
        /// </summary>
        protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) =>
            new SelmelixActivityLogGetNotificationMessage(this, response, targetActorId);

        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("SelmelixActivityLogGetRequestMessage");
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

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool Equals(SelmelixActivityLogGetRequestMessage? other) =>
            ReferenceEquals(this, other) || base.Equals(other);

        /// <summary>
        /// Record with-expressions use this copy constructor, and all copying is done by the base.
        /// </summary>
        private SelmelixActivityLogGetRequestMessage(SelmelixActivityLogGetRequestMessage original) : base(original)
        { }
    }
}
