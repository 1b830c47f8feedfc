/*
 * Describes the notification produced for a put request, built from the request, its response and
 * a target actor id, with a fixed request type. Construction and JSON output are left to the base
 * notification type. XML output wraps the base attributes and elements in a PutNotificationMessage
 * element in the same namespace, and ToString formats through PrintMembers like a record.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Graph.Requests
{
    /// <summary>
    /// A put notification message.
    /// </summary>
    /// <inheritdoc cref="NotificationMessage"/>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "PutNotificationMessage")]
    public sealed record PutNotificationMessage : NotificationMessage
    {
        /// <inheritdoc/>
        [JsonPropertyName("_rt"), XmlElement("_rt")]
        public override string RequestType => "Graph/Requests/Put";

        /// <inheritdoc/>
        public PutNotificationMessage(IPutRequestMessage request, IResponseMessage response, Guid targetActorId)
            : base(request, response, targetActorId) { }

        /// <inheritdoc/>
        internal PutNotificationMessage(JsonElement json)
            : base(json) { }

        /// <inheritdoc/>
        internal PutNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(xmlElement, defaultPrefix, nsmgr) { }

        /// <inheritdoc/>
        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        /// <inheritdoc/>
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "PutNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes are written before any child element, since an XmlWriter can only add
            // attributes directly after the start tag.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("PutNotificationMessage");
            builder.Append(" { ");
            // PrintMembers returns whether it wrote anything, so the space before the closing
            // brace appears only when members were printed.
            if (PrintMembers(builder))
                builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }

        /// <inheritdoc/>
        protected override bool PrintMembers(StringBuilder builder)
        {
            // No members of its own are added, so the output matches the base list.
            return base.PrintMembers(builder);
        }
    }
}
