/*
 * Notification message for the decommission-tariff request type. It adds no state of its own and
 * relies on NotificationMessage for its fields, JSON output, member printing, hashing and
 * equality. The type adds the XML root element name, the fixed "_rt" request-type string and an
 * EqualityContract that stops it from comparing equal to other NotificationMessage subtypes.
 * ToXmlAsync opens the root element in the 2030.5 namespace and then calls the inherited attribute
 * and element writers in that order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Tariffs.Requests
{
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "DecommissionTariffNotificationMessage")]
    public sealed record DecommissionTariffNotificationMessage : NotificationMessage
    {
        /// <summary>
        /// Overriding the contract gives this subtype its own identity in the base equality check.
        /// </summary>
        protected override System.Type EqualityContract => typeof(DecommissionTariffNotificationMessage);
        /// <summary>
        /// The request parameter is typed as IDecommissionTariffRequestMessage, so only that kind
        /// of request can be used to build this notification.
        /// </summary>
        public DecommissionTariffNotificationMessage(IDecommissionTariffRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId)
        {
        }
        internal DecommissionTariffNotificationMessage(JsonElement json) : base(json)
        {
        }
        internal DecommissionTariffNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
        {
        }
        public override void ToJson(Utf8JsonWriter writer)
        {
            // No fields of its own, so the JSON is exactly the base output.
            base.ToJson(writer);
        }
        public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
        {
            // Only the element name and namespace come from this type; attributes and children
            // come from the overridable writers below.
            await writer.WriteStartElementAsync(null, "DecommissionTariffNotificationMessage", @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);

            await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        #region RequestMessage/NotificationMessage
        [JsonPropertyName("_rt"), global::System.Xml.Serialization.XmlElementAttribute("_rt")]
        public override string RequestType => "Actors/Tariffs/Requests/DecommissionTariff";
        #endregion RequestMessage/NotificationMessage

        #region System.Object
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("DecommissionTariffNotificationMessage");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            // No members of its own, so the printed text matches the base members under this
            // type's name.
            return base.PrintMembers(builder);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public bool Equals(DecommissionTariffNotificationMessage other)
        {
            // The reference check returns early; otherwise the comparison is left to the base,
            // including its field and contract checks.
            return (object)this == other || base.Equals(other);
        }
        #endregion System.Object

        #region Clone
        /// <summary>
        /// The copy constructor only forwards to the base copy, because there is nothing else to
        /// copy.
        /// </summary>
        private DecommissionTariffNotificationMessage(DecommissionTariffNotificationMessage original) : base(original)
        {
        }
        #endregion Clone
    }
}
