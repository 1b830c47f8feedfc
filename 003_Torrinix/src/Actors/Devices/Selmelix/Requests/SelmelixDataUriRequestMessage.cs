/*
 * Defines a request record that carries an ISelmelixDataUriRequest payload to one actor. It can be
 * built from constructor arguments, from a JSON element or from an XML element, and it can be
 * written back as JSON or as an XML element in the urn:ieee:std:2030.5:ns namespace. Serialization
 * bodies, equality, hashing and member printing come from GrainRequestMessage. This type supplies
 * only the payload reader, the "_t" value, the XML element name and the notification type used
 * when a response arrives.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using JsonElement = System.Text.Json.JsonElement;
using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    /// <summary>
    /// Request asking a device where its data can be fetched, carried as an ISelmelixDataUriRequest
    /// payload.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixDataUriRequestMessage")]
    public sealed record SelmelixDataUriRequestMessage : GrainRequestMessage<ISelmelixDataUriRequest>, ISelmelixDataUriRequestMessage
    {
        /// <summary>
        /// Returning this exact type stops record equality from matching an instance of another
        /// type derived from the same base, even when their fields agree.
        /// </summary>
        protected override Type EqualityContract => typeof(SelmelixDataUriRequestMessage);

        public SelmelixDataUriRequestMessage(IMessage correlation, Guid actorId, ISelmelixDataUriRequest request, RequestSource? source = default)
            : base(correlation, actorId, request, source)
        {
        }

        /// <summary>
        /// Reads the payload from the "request" property first, then hands the whole element to the
        /// base constructor for the shared fields.
        /// </summary>
        internal SelmelixDataUriRequestMessage(JsonElement json)
            : base(json.GetSelmelixDataUriRequest("request"), json)
        {
        }

        /// <summary>
        /// The payload child is looked up with an empty prefix, while the base constructor reads
        /// its own fields with defaultPrefix.
        /// </summary>
        internal SelmelixDataUriRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(xmlElement.GetSelmelixDataUriRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
        {
        }

        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The opening tag uses the class name as its local name and leaves the prefix to the
            // writer.
            await writer.WriteStartElementAsync(default!, nameof(SelmelixDataUriRequestMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // XmlWriter needs attributes written straight after the start tag and before any child
            // content, so this call must come before WriteXmlElementsAsync.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        [JsonPropertyName("_t")]
        [XmlElement("_t")]
        public override string Type => "Actors/Devices/Selmelix/Requests/SelmelixDataUri";

        /// <summary>
        /// The reply to this request is announced as a SelmelixDataUriNotificationMessage aimed at
        /// targetActorId.
        /// </summary>
        protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new SelmelixDataUriNotificationMessage(this, response, targetActorId);

        /// <summary>
        /// Uses the record layout, for example "SelmelixDataUriRequestMessage { ... }".
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append(nameof(SelmelixDataUriRequestMessage));
            sb.Append(" { ");
            // The trailing space is added only when the base printed members, so an empty list
            // gives "SelmelixDataUriRequestMessage { }" and one member gives, for example,
            // "SelmelixDataUriRequestMessage { X = 1 }".
            if (PrintMembers(sb))
                sb.Append(' ');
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

        /// <summary>
        /// The same instance returns true at once; otherwise the base comparison, which also checks
        /// EqualityContract, decides.
        /// </summary>
        public bool Equals(SelmelixDataUriRequestMessage? other)
        {
            return ReferenceEquals(this, other) || base.Equals(other);
        }
    }
}
