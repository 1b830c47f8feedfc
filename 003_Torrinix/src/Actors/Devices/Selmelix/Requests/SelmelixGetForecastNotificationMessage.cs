/*
 * Notification record that carries a selmelix get-forecast request and its response to a target
 * actor, and adds no fields of its own. Construction, JSON output and member printing are all left
 * to NotificationMessage. Its RequestType string matches the Type of
 * SelmelixGetForecastRequestMessage. XML output wraps the base attributes and elements in an
 * element named after the record, in the urn:ieee:std:2030.5:ns namespace.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixGetForecastNotificationMessage")]
    public sealed record SelmelixGetForecastNotificationMessage : NotificationMessage, IEquatable<SelmelixGetForecastNotificationMessage>
    {
        /// <summary>
        /// Overriding the record equality contract makes this type compare unequal to any other
        /// NotificationMessage subtype, even when the base data match.
        /// </summary>
        protected override System.Type EqualityContract => typeof(SelmelixGetForecastNotificationMessage);

        /// <summary>
        /// SelmelixGetForecastRequestMessage.ToNotification calls this constructor; the request
        /// argument must implement ISelmelixGetForecastRequestMessage.
        /// </summary>
        public SelmelixGetForecastNotificationMessage(ISelmelixGetForecastRequestMessage request, IResponseMessage response, Guid targetActorId)
            : base(request, response, targetActorId)
        {
        }

        /// <summary>
        /// The base constructor reads every value from the JSON, since this record adds none.
        /// </summary>
        internal SelmelixGetForecastNotificationMessage(JsonElement json)
            : base(json)
        {
        }

        internal SelmelixGetForecastNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(xmlElement, defaultPrefix, nsmgr)
        {
        }

        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // Attributes are written right after the start element and before any child elements,
            // because XmlWriter accepts attributes only until element content begins.
            await writer.WriteStartElementAsync(null/*prefix*/, @"SelmelixGetForecastNotificationMessage", @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Serialized as "_rt" and must stay equal to the "_t" Type of the matching request
        /// message.
        /// </summary>
        [JsonPropertyName("_rt")]
        [XmlElement("_rt")]
        public override string RequestType => @"Actors/Devices/Selmelix/Requests/SelmelixGetForecast";

        #region Equality
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(@"SelmelixGetForecastNotificationMessage");
            builder.Append(@" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Returns at once for the same instance; otherwise base.Equals compares the equality
        /// contracts and the base data.
        /// </summary>
        public bool Equals(SelmelixGetForecastNotificationMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

        /// <summary>
        /// Copy constructor used by with expressions; there is nothing to copy beyond what the base
        /// copies.
        /// </summary>
        private SelmelixGetForecastNotificationMessage(SelmelixGetForecastNotificationMessage original)
            : base(original)
        {
        }
        #endregion Equality
    }
}
