/*
 * Carries an IFirmwareUploadRequest payload together with the correlation message, actor id and
 * optional source held by the generic RequestMessage base. It can be built directly or rebuilt
 * from JSON or XML. In the rebuilt cases the payload is read first from a child named "request",
 * and the base then reads its remaining fields from the same element. JSON writing is left to the
 * base, and XML writing wraps the base output in an element named after this record. When a
 * response arrives, ToNotification pairs this request with it in a
 * FirmwareUploadNotificationMessage addressed to the given target actor.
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
using RequestMessage = Torrinix.Messaging.RequestMessage<Torrinix.Actors.Devices.Selmelix.IFirmwareUploadRequest>;
using RequestSource = Torrinix.Messaging.RequestSource;

#nullable enable

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    /// <summary>
    /// FirmwareUploadRequestMessage is a message that represents a ‘download/upload’ firmware request from the SELMELIX
    /// to the Platform
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(FirmwareUploadRequestMessage))]
    public sealed record FirmwareUploadRequestMessage : RequestMessage, IFirmwareUploadRequestMessage
    {
        /// <summary>
        /// source is optional and reaches the base exactly as given, null included.
        /// </summary>
        public FirmwareUploadRequestMessage(IMessage correlation, Guid actorId, IFirmwareUploadRequest request, RequestSource? source = null)
            : base(correlation, actorId, request, source)
        {
        }
        /// <summary>
        /// The payload comes from the "request" property of the same JSON object the base then
        /// reads its own fields from.
        /// </summary>
        internal FirmwareUploadRequestMessage(JsonElement json) :
            base(json.GetFirmwareUploadRequest("request"), json)
        {
        }
        /// <summary>
        /// The "request" child is looked up with an empty prefix, while the base receives
        /// defaultPrefix; both lookups share the same namespace manager.
        /// </summary>
        internal FirmwareUploadRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :
            base(xmlElement.GetFirmwareUploadRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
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
            // The element name comes from nameof, so renaming the record changes the XML element
            // name it writes.
            await writer.WriteStartElementAsync(null, nameof(FirmwareUploadRequestMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes go before child elements, since XmlWriter allows attributes only right
            // after the start tag.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <inheritdoc />
        [JsonPropertyName("_t")]
        [XmlElement("_t")]
        public override string Type => "Actors/Devices/Selmelix/Requests/FirmwareUpload";

        /// <inheritdoc />
        protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) =>
            new FirmwareUploadNotificationMessage(this, response, targetActorId);

        /// <inheritdoc />
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(nameof(FirmwareUploadRequestMessage));
            builder.Append(" { ");
            // Output looks like "FirmwareUploadRequestMessage { A = 1 }", or
            // "FirmwareUploadRequestMessage { }" when PrintMembers reports nothing written.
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
        public bool Equals(FirmwareUploadRequestMessage? other) =>
            ReferenceEquals(this, other) || base.Equals(other);
    }
}
