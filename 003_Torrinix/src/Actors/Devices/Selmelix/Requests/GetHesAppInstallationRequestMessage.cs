/*
 * Carries an IHesAppInstallationGetRequest payload plus the correlation message, actor id and
 * optional source kept by the generic RequestMessage base. It can be built directly or rebuilt
 * from JSON or XML. When rebuilt, the payload is read from a child named "request", and the base
 * then parses its remaining fields from the same element. JSON writing is left entirely to the
 * base. XML writing wraps the base attributes and elements in an element named after this record
 * in the 2030.5 namespace. ToNotification pairs this request with a response in a
 * GetHesAppInstallationNotificationMessage for the target actor.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Graph;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Text.Json;
using IMessage = Torrinix.Messaging.IMessage;
using IRequestMessage = Torrinix.Messaging.IRequestMessage;
using IResponseMessage = Torrinix.Messaging.IResponseMessage;
using NotificationMessage = Torrinix.Messaging.NotificationMessage;
using RequestMessage = Torrinix.Messaging.RequestMessage<Torrinix.Actors.Devices.Selmelix.IHesAppInstallationGetRequest>;
using RequestSource = Torrinix.Messaging.RequestSource;

#nullable enable

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    /// <summary>
    /// GetHesAppInstallationRequestMessage is a message that represents a request to get the HES app installation
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(GetHesAppInstallationRequestMessage))]
    public sealed record GetHesAppInstallationRequestMessage : RequestMessage, IGetHesAppInstallationRequestMessage
    {
        /// <summary>
        /// source is optional and is handed to the base unchanged, including null.
        /// </summary>
        public GetHesAppInstallationRequestMessage(IMessage correlation, Guid actorId, IHesAppInstallationGetRequest request, RequestSource? source = null)
            : base(correlation, actorId, request, source)
        {
        }
        /// <summary>
        /// The payload is read from the "request" property before the base reads its own fields
        /// from the same JSON object.
        /// </summary>
        internal GetHesAppInstallationRequestMessage(JsonElement json) :
            base(json.GetHesAppInstallationGetRequest("request"), json)
        {
        }
        /// <summary>
        /// The "request" child is looked up with an empty prefix, while the base gets
        /// defaultPrefix; both use the same namespace manager.
        /// </summary>
        internal GetHesAppInstallationRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :
            base(xmlElement.GetHesAppInstallationGetRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
        {
        }

        /// <inheritdoc />
        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        /// <inheritdoc />
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The element name is taken from nameof, so renaming the record changes the element
            // name in the XML output.
            await writer.WriteStartElementAsync(null, nameof(GetHesAppInstallationRequestMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes must precede child elements, because XmlWriter only accepts attributes
            // directly after the start tag.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <inheritdoc />
        [JsonPropertyName("_t")]
        [XmlElement("_t")]
        public override string Type => "Actors/Devices/Selmelix/Requests/GetHesAppInstallation";

        /// <inheritdoc />
        protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) =>
            new GetHesAppInstallationNotificationMessage(this, response, targetActorId);

        /// <inheritdoc />
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(nameof(GetHesAppInstallationRequestMessage));
            builder.Append(" { ");
            // Output looks like "GetHesAppInstallationRequestMessage { A = 1 }", or
            // "GetHesAppInstallationRequestMessage { }" when PrintMembers returns false and no
            // extra space is added.
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        /// <inheritdoc />
        protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);
        /// <inheritdoc />
        public override int GetHashCode() => base.GetHashCode();

        /// <inheritdoc />
        public bool Equals(GetHesAppInstallationRequestMessage? other) =>
            ReferenceEquals(this, other) || base.Equals(other);
    }
}
