/*
 * Wraps an IUpdateFirmwareRequest as a grain request message addressed to an actor, readable from
 * JSON or XML and writable to both. Both readers parse the nested "request" element first and hand
 * it to GrainRequestMessage together with the whole element. When the request is answered,
 * ToNotification pairs it with the response and the target actor in a
 * SelmelixUpdateFirmwareNotificationMessage, whose RequestType repeats this type's Type string.
 */
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.Requests;
using Torrinix.Messaging;
using Torrinix.Graph;
using Torrinix.Text.Json;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests
{
    /// <summary>
    /// Equality, hashing and printing all defer to the base, so apart from the EqualityContract
    /// check, only the base's members decide whether two requests are equal.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixUpdateFirmwareRequestMessage")]
    public sealed record SelmelixUpdateFirmwareRequestMessage : GrainRequestMessage<IUpdateFirmwareRequest>, ISelmelixUpdateFirmwareRequestMessage, IEquatable<SelmelixUpdateFirmwareRequestMessage>
    {
        protected override Type EqualityContract => typeof(SelmelixUpdateFirmwareRequestMessage);

        public SelmelixUpdateFirmwareRequestMessage(IMessage correlation, Guid actorId, IUpdateFirmwareRequest request, RequestSource? source = default) : base(correlation, actorId, request, source) { }

        /// <summary>
        /// The "request" property is read as an argument before the base constructor runs, so a
        /// failure reading it comes before any base parsing.
        /// </summary>
        internal SelmelixUpdateFirmwareRequestMessage(JsonElement json) : base(json.GetUpdateFirmwareRequest("request"), json) { }

        /// <summary>
        /// The nested "request" element is read with defaultPrefix, and the base also receives
        /// defaultPrefix.
        /// </summary>
        internal SelmelixUpdateFirmwareRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetUpdateFirmwareRequestFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr) { }

        public override void ToJson(Utf8JsonWriter writer)
            => base.ToJson(writer);


        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "SelmelixUpdateFirmwareRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Written as "_t" in both JSON and XML; the notification's "_rt" carries the same string.
        /// </summary>
        [JsonPropertyName("_t")]
        [XmlElement("_t")]
        public override string Type => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixUpdateFirmware";

        /// <summary>
        /// Passes this record as the ISelmelixUpdateFirmwareRequestMessage that the notification
        /// constructor requires, which this record implements.
        /// </summary>
        protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
            => new SelmelixUpdateFirmwareNotificationMessage(this, response, targetActorId);

        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("SelmelixUpdateFirmwareRequestMessage");
            builder.Append(" { ");
            // When PrintMembers appends nothing and returns false, the result is
            // "SelmelixUpdateFirmwareRequestMessage { }".
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
            => base.PrintMembers(builder);

        public override int GetHashCode()
            => base.GetHashCode();

        public bool Equals(SelmelixUpdateFirmwareRequestMessage? other)
            => ReferenceEquals(this, other) || base.Equals(other);
    }
}
