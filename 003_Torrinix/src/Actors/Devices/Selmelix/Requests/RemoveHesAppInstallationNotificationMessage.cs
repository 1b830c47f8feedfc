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
    /// RemoveHesAppInstallationNotificationMessage message object.
    /// </summary>
    #pragma warning disable 1591
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveHesAppInstallationNotificationMessage")]
    public sealed record RemoveHesAppInstallationNotificationMessage : global::Torrinix.Messaging.NotificationMessage<global::Torrinix.Actors.Devices.Selmelix.IHesAppInstallationRequest>
    {
        /// <inheritdoc/>
        protected override Type EqualityContract => typeof(RemoveHesAppInstallationNotificationMessage);

        /// <summary>
        /// Constructs a RemoveHesAppInstallationNotificationMessage message object.
        /// </summary>
        /// <param name="request">The request object used for the request.</param>
        /// <param name="response">The response object returned from the request.</param>
        /// <param name="targetActorId">The Torrinix.Actor identifier of the actor that the notification should go to.</param>
        /// <returns>A new RemoveHesAppInstallationNotificationMessage message.</returns>
        public RemoveHesAppInstallationNotificationMessage(global::Torrinix.Actors.Devices.Selmelix.Requests.IRemoveHesAppInstallationRequestMessage request, global::Torrinix.Messaging.IResponseMessage response, System.Guid targetActorId) : base(request, ((global::Torrinix.Messaging.IRequestMessage<global::Torrinix.Actors.Devices.Selmelix.IHesAppInstallationRequest>)request).Request, response, targetActorId) { }

        /// <summary>
        /// Rebuilds the notification from JSON, taking the request body from the "request" property
        /// and the rest of the envelope from the same element.
        /// </summary>
        internal RemoveHesAppInstallationNotificationMessage(JsonElement json)
            : base((global::Torrinix.Actors.Devices.Selmelix.IHesAppInstallationRequest)global::Torrinix.Actors.Devices.Selmelix.HesAppInstallationRequestJsonSerializer.GetHesAppInstallationRequest(json, "request"), json)

        {
            
        }

        /// <summary>
        /// As in the request message, the inner request is read with an empty prefix and the
        /// envelope with the caller's prefix.
        /// </summary>
        internal RemoveHesAppInstallationNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base((global::Torrinix.Actors.Devices.Selmelix.IHesAppInstallationRequest)global::Torrinix.Actors.Devices.Selmelix.HesAppInstallationRequestXmlSerializer.GetHesAppInstallationRequestFromElement(xmlElement, "request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
        {
            
        }

        /// <inheritdoc/>
        public override void ToJson(Utf8JsonWriter writer)
        {
            // There are no fields beyond the base ones, so output is exactly the base envelope.
            base.ToJson(writer);
        }

        /// <inheritdoc/>
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // This must match the XmlType name and namespace so the written XML can be read back.
            await writer.WriteStartElementAsync(null, "RemoveHesAppInstallationNotificationMessage", @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes must be written before any child element.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <inheritdoc/>
        [JsonPropertyName("_rt")]
        [System.Xml.Serialization.XmlElementAttribute("_rt")]
        public override string RequestType => "Actors/Devices/Selmelix/Requests/RemoveHesAppInstallation";
        /// <inheritdoc/>
        public override string ToString()
        {
            // Uses the same "Name { members }" layout as the request message's ToString.
            StringBuilder result = new StringBuilder();
            result.Append(nameof(RemoveHesAppInstallationNotificationMessage)).Append(" { ");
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
        /// Determines whether the specified RemoveHesAppInstallationNotificationMessage message object is equal to the current object.
        /// </summary>
        /// <param name="other">The RemoveHesAppInstallationNotificationMessage message object to compare with the current object.</param>
        /// <returns>True if the specified RemoveHesAppInstallationNotificationMessage message object is equal to the current object; otherwise, false.</returns>
        public bool Equals(RemoveHesAppInstallationNotificationMessage? other) => (object)this == other || base.Equals(other);

    }
    #pragma warning restore 1591
}
