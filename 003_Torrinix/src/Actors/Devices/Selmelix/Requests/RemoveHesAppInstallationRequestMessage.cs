namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    using System;
    using System.Linq;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Security.Cryptography.X509Certificates;
    using System.Text.Json.Serialization;
    using System.Text;
    using System.Text.Json;
    using System.Threading.Tasks;
    using System.Xml.Serialization;
    using System.Xml;
    using global::Torrinix;
    using global::Torrinix.Messaging;

    /// <summary>
    /// RemoveHesAppInstallationRequestMessage message object.
    /// </summary>
    #pragma warning disable 1591
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveHesAppInstallationRequestMessage")]
    public sealed record RemoveHesAppInstallationRequestMessage : global::Torrinix.Messaging.RequestMessage<global::Torrinix.Actors.Devices.Selmelix.IHesAppInstallationRequest>, global::Torrinix.Actors.Devices.Selmelix.Requests.IRemoveHesAppInstallationRequestMessage
    {
        /// <inheritdoc/>
        protected override Type EqualityContract => typeof(RemoveHesAppInstallationRequestMessage);

        /// <summary>
        /// Constructs a RemoveHesAppInstallationRequestMessage message object.
        /// </summary>
        /// <param name="correlation">The parent message that the message is correlated with; null if there is no correlation.</param>
        /// <param name="actorId">The Torrinix.Actor identifier that is sending the message.</param>
        /// <param name="request">The request object used for the request.</param>
        /// <param name="source">The diagnostic source of the message.</param>
        /// <returns>A new RemoveHesAppInstallationRequestMessage message.</returns>
        public RemoveHesAppInstallationRequestMessage(global::Torrinix.Messaging.IMessage correlation, System.Guid actorId, global::Torrinix.Actors.Devices.Selmelix.IHesAppInstallationRequest request, global::Torrinix.Messaging.RequestSource? source = default) : base(correlation, actorId, request, source) { }

        /// <summary>
        /// The request body comes from the "request" property and the base constructor reads the
        /// rest of the envelope from the same element. The cast narrows the result to
        /// IHesAppInstallationRequest as the base type expects.
        /// </summary>
        internal RemoveHesAppInstallationRequestMessage(JsonElement json)
            : base((global::Torrinix.Actors.Devices.Selmelix.IHesAppInstallationRequest)global::Torrinix.Actors.Devices.Selmelix.HesAppInstallationRequestJsonSerializer.GetHesAppInstallationRequest(json, "request"), json)

        {
            
        }

        /// <summary>
        /// The request element is looked up with an empty prefix rather than defaultPrefix, while
        /// the envelope uses the caller's prefix; keep this split when changing the prefix
        /// handling.
        /// </summary>
        internal RemoveHesAppInstallationRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base((global::Torrinix.Actors.Devices.Selmelix.IHesAppInstallationRequest)global::Torrinix.Actors.Devices.Selmelix.HesAppInstallationRequestXmlSerializer.GetHesAppInstallationRequestFromElement(xmlElement, "request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
        {
            
        }

        /// <inheritdoc/>
        public override void ToJson(Utf8JsonWriter writer)
        {
            // There are no fields beyond the base ones, so JSON output is exactly the base
            // envelope.
            base.ToJson(writer);
        }

        /// <inheritdoc/>
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The element name and namespace must match the XmlType attribute on this record so
            // written XML can be read back as this type.
            await writer.WriteStartElementAsync(null, "RemoveHesAppInstallationRequestMessage", @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes go out before child elements, because XmlWriter only accepts attributes
            // right after the start tag.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            // Closes the element started above; every start must be paired with this end or the
            // output stays open.
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <inheritdoc/>
        [JsonPropertyName("_t")]
        [System.Xml.Serialization.XmlElementAttribute("_t")]
        public override string Type => "Actors/Devices/Selmelix/Requests/RemoveHesAppInstallation";
        /// <inheritdoc/>
        protected internal override global::Torrinix.Messaging.NotificationMessage ToNotification(global::Torrinix.Messaging.IResponseMessage response, System.Guid targetActorId)
        {
            // Produces the matching notification once a response arrives, so this request and its
            // notification always travel as a pair.
            return new RemoveHesAppInstallationNotificationMessage(this, response, targetActorId);
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            // Matches the compiler's record format, "Name { members }", writing just "Name { }"
            // when PrintMembers adds nothing.
            StringBuilder result = new StringBuilder();
            result.Append(nameof(RemoveHesAppInstallationRequestMessage)).Append(" { ");
            if (PrintMembers(result))
            {
                result.Append(' ');
            }

            result.Append('}');
            return result.ToString();
        }

        /// <inheritdoc/>
        protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

        /// <inheritdoc/>
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Determines whether the specified RemoveHesAppInstallationRequestMessage message object is equal to the current object.
        /// </summary>
        /// <param name="other">The RemoveHesAppInstallationRequestMessage message object to compare with the current object.</param>
        /// <returns>True if the specified RemoveHesAppInstallationRequestMessage message object is equal to the current object; otherwise, false.</returns>
        public bool Equals(RemoveHesAppInstallationRequestMessage? other) => (object)this == other || base.Equals(other);

    }
    #pragma warning restore 1591
}
