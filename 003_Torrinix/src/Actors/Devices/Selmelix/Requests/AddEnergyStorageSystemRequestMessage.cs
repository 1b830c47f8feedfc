/*
 * A sealed record asking that an energy storage system definition be added, addressed by actorId
 * and carrying a correlating message and an optional source. It can be created directly, or
 * rebuilt from JSON or from XML, where the definition sits under "request". ToNotification links
 * it to AddEnergyStorageSystemNotificationMessage: it passes itself along, so the notification
 * reuses this request's payload. XML output writes an element named after the type in the 2030.5
 * namespace, with attributes written before children.
 */
#pragma warning disable CS1591

using Torrinix.Actors.Devices.EnergyStorageSystem;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    [XmlType(TypeName = "AddEnergyStorageSystemRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record AddEnergyStorageSystemRequestMessage : RequestMessage<IEnergyStorageSystemDefinition>, IAddEnergyStorageSystemRequestMessage
    {
        protected override Type EqualityContract => typeof(AddEnergyStorageSystemRequestMessage);

        /// <summary>
        /// source is optional and defaults to null; all four arguments go straight to the base,
        /// which owns how correlation and actorId are stored.
        /// </summary>
        public AddEnergyStorageSystemRequestMessage(IMessage correlation, Guid actorId, IEnergyStorageSystemDefinition request, RequestSource? source = null) : base(correlation, actorId, request, source)
        {
        }
         
        /// <summary>
        /// Mirrors the notification's JSON constructor: the definition comes from "request" and the
        /// rest is read by the base.
        /// </summary>
        internal AddEnergyStorageSystemRequestMessage(JsonElement json) : base(json.GetEnergyStorageSystemDefinition("request"), json)
        {
        }

        internal AddEnergyStorageSystemRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetEnergyStorageSystemDefinitionFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
        {
        }

        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        public async override ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The element name and namespace must match the XmlType attribute above so that
            // written XML uses the same name as the type mapping.
            await writer.WriteStartElementAsync(default, "AddEnergyStorageSystemRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// "_t" carries the same path string that the notification exposes as "_rt", which is how a
        /// notification names the kind of request it came from.
        /// </summary>
        [JsonPropertyName("_t")]
        [XmlElement("_t")]
        public override string Type => "Actors/Devices/Selmelix/Requests/AddEnergyStorageSystem";

        /// <summary>
        /// Passing this lets the notification constructor read this.Request, so the notification's
        /// payload is this request's definition without copying it separately.
        /// </summary>
        protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) =>
            new AddEnergyStorageSystemNotificationMessage(this, response, targetActorId);

        /// <summary>
        /// Output looks like "AddEnergyStorageSystemRequestMessage { ... }"; the space before "}"
        /// appears only when PrintMembers wrote something.
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();

            builder.Append(nameof(AddEnergyStorageSystemRequestMessage));
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');

            return builder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

        public override int GetHashCode() => base.GetHashCode();
    }
}
