/*
 * RemoveElectricVehicleNotificationMessage is a NotificationMessage that adds no data of its own.
 * It only fixes its request type string and its XML element name. Construction, JSON output,
 * printing, hashing and equality all defer to the base, so two instances are compared on base
 * members plus their exact type.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Actors.Sites.Requests
{
    /// <summary>
    /// Notifies a request to Site resource to remove an electric vehicle.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveElectricVehicleNotificationMessage")]
    public sealed record RemoveElectricVehicleNotificationMessage
        : NotificationMessage
    {
        /// <summary>
        /// Because EqualityContract is typeof of this type, the message never equals a base
        /// NotificationMessage or another subtype that holds the same data.
        /// </summary>
        protected override Type EqualityContract => typeof(RemoveElectricVehicleNotificationMessage);

        /// <summary>
        /// The request parameter is narrowed to IRemoveElectricVehicleRequestMessage, so only
        /// remove-vehicle requests can be wrapped, and the base stores all three values.
        /// </summary>
        public RemoveElectricVehicleNotificationMessage(
            IRemoveElectricVehicleRequestMessage request,
            IResponseMessage response,
            Guid targetActorId)
            : base(request, response, targetActorId)
        {
        }

        /// <summary>
        /// Initializes a new instance using json
        /// </summary>
        /// <param name="json"></param>
        internal RemoveElectricVehicleNotificationMessage(JsonElement json)
            : base(json)
        {
        }

        /// <summary>
        /// Initializes a new instance using xml serialization
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="defaultPrefix"></param>
        /// <param name="nsmgr"></param>
        internal RemoveElectricVehicleNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(xmlElement, defaultPrefix, nsmgr)
        {
        }

        #region Serialization

        /// <inheritdoc/>
        public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
        {
            // With no members of its own, the JSON output is exactly what the base writes.
            base.ToJson(writer);
        }

        /// <inheritdoc/>
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The element name is the type name in the 2030.5 namespace, with attributes written
            // before child elements.
            await writer.WriteStartElementAsync(null, "RemoveElectricVehicleNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        #endregion

        /// <summary>
        /// "Actors/Sites/Requests/RemoveElectricVehicle"
        /// </summary>
        [JsonPropertyName("_rt")]
        [XmlElement("_rt")]
        public override string RequestType => "Actors/Sites/Requests/RemoveElectricVehicle";

        #region Object Implementation
        /// <inheritdoc/>
        public override string ToString()
        {
            // The output has the form "RemoveElectricVehicleNotificationMessage { base members }".
            var builder = new StringBuilder();
            builder.Append("RemoveElectricVehicleNotificationMessage");
            builder.Append(" { ");
            if (this.PrintMembers(builder))
            {
                // The space is added only when the base printed at least one member, which avoids
                // "{  }" when nothing is printed.
                builder.Append(' ');
            }
            builder.Append('}');

            return builder.ToString();
        }

        /// <inheritdoc/>
        protected override bool PrintMembers(StringBuilder builder)
        {
            // No fields are added, so the printed members come only from the base.
            return base.PrintMembers(builder);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // Equality adds no fields either, so using the base hash keeps hashing consistent with
            // Equals.
            return base.GetHashCode();
        }

        /// <inheritdoc/>
        public bool Equals(RemoveElectricVehicleNotificationMessage? other)
        {
            // When this is true for different references, it rests on the base comparison, which
            // for records includes the EqualityContract check.
            return ReferenceEquals(this, other) || base.Equals(other);
        }
        #endregion
    }
}
