/*
 * Represents the result notice for a firmware-update request and adds no data of its own. Every
 * constructor forwards to NotificationMessage, and ToJson, PrintMembers and GetHashCode only call
 * the base. What the type adds is identity: the EqualityContract, the XML element name and the
 * RequestType string that ties it to the request's Type.
 */
using Torrinix.Messaging;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests
{
    /// <summary>
    /// The notification sent after a SelmelixUpdateFirmwareRequestMessage completes. It carries the
    /// request, the response and the target actor, and it is produced by the request's
    /// ToNotification.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixUpdateFirmwareNotificationMessage")]
    public sealed record SelmelixUpdateFirmwareNotificationMessage : NotificationMessage, IEquatable<SelmelixUpdateFirmwareNotificationMessage>
    {
        /// <summary>
        /// Records compare EqualityContract in equality, so a notification of another type holding
        /// the same data is not equal to this one.
        /// </summary>
        protected override Type EqualityContract => typeof(SelmelixUpdateFirmwareNotificationMessage);
        public SelmelixUpdateFirmwareNotificationMessage(ISelmelixUpdateFirmwareRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId) { }

        /// <summary>
        /// Only the base constructor reads the JSON; this type has nothing extra to read.
        /// </summary>
        internal SelmelixUpdateFirmwareNotificationMessage(JsonElement json) : base(json) { }

        internal SelmelixUpdateFirmwareNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

        public override void ToJson(Utf8JsonWriter writer)
            => base.ToJson(writer);


        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "SelmelixUpdateFirmwareNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes are written before child elements because XmlWriter accepts attributes
            // only directly after a start element.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Carries the same string as SelmelixUpdateFirmwareRequestMessage.Type.
        /// </summary>
        [JsonPropertyName("_rt")]
        [XmlElement("_rt")]
        public override string RequestType => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixUpdateFirmware";

        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("SelmelixUpdateFirmwareNotificationMessage");
            builder.Append(" { ");
            // Example: if PrintMembers appends "A = 1" and returns true, the result is
            // "SelmelixUpdateFirmwareNotificationMessage { A = 1 }"; if it returns false, the
            // result is "SelmelixUpdateFirmwareNotificationMessage { }".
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

        /// <summary>
        /// Reference equality short-circuits. Otherwise the base decides, and because no fields are
        /// added here, this stays consistent with the base-only GetHashCode.
        /// </summary>
        public bool Equals(SelmelixUpdateFirmwareNotificationMessage? other)
            => ReferenceEquals(this, other) || base.Equals(other);
    }
}
