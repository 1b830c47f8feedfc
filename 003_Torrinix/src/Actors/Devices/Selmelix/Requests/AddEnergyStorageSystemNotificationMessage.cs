/*
 * A sealed record that turns an energy storage system definition into a notification. It is built
 * either from the add request that carried the definition, together with that request's response
 * and a target actor id, or read back from JSON or XML. In each case the definition comes from a
 * "request" field and everything else is handed to the base. JSON output is left entirely to the
 * base. XML output wraps the base attributes and child elements in an element named after this
 * type in the 2030.5 namespace.
 */
using Torrinix.Actors.Devices.EnergyStorageSystem;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    [XmlType(TypeName = "AddEnergyStorageSystemNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record AddEnergyStorageSystemNotificationMessage : NotificationMessage<IEnergyStorageSystemDefinition>
    {
        protected override Type EqualityContract => typeof(AddEnergyStorageSystemNotificationMessage);

        /// <summary>
        /// The payload is taken from request.Request, so the notification carries exactly the
        /// definition the originating request held, next to the request, its response and the
        /// target actor.
        /// </summary>
        public AddEnergyStorageSystemNotificationMessage(IAddEnergyStorageSystemRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, request.Request, response, targetActorId)
        {
        }

        /// <summary>
        /// Only the definition is read here, from the "request" property; the base constructor
        /// reads the remaining fields from the same element.
        /// </summary>
        internal AddEnergyStorageSystemNotificationMessage(JsonElement json) : base(json.GetEnergyStorageSystemDefinition("request"), json)
        {
        }

        /// <summary>
        /// The definition lookup passes "" as its prefix argument rather than defaultPrefix, while
        /// the base receives defaultPrefix for the other fields.
        /// </summary>
        internal AddEnergyStorageSystemNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetEnergyStorageSystemDefinitionFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
        {
        }

        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        /// <summary>
        /// Attributes are written before child elements because an XmlWriter can only add
        /// attributes to a start tag that has no content yet; swapping these two calls would fail
        /// at write time.
        /// </summary>
        public async override ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(default, "AddEnergyStorageSystemNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Serialized as "_rt"; the value is the same path string the request type reports as its
        /// "_t" Type.
        /// </summary>
        [JsonPropertyName("_rt")]
        [XmlElement("_rt")]
        public override string RequestType => "Actors/Devices/Selmelix/Requests/AddEnergyStorageSystem";

        /// <summary>
        /// Mirrors the record format: no members gives "AddEnergyStorageSystemNotificationMessage {
        /// }", and members give "AddEnergyStorageSystemNotificationMessage { A = 1 }", because the
        /// extra space is appended only when PrintMembers returns true.
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();

            builder.Append(nameof(AddEnergyStorageSystemNotificationMessage));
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

        /// <summary>
        /// Copy constructor used by record with-expressions; all copying is delegated to the base.
        /// </summary>
        private AddEnergyStorageSystemNotificationMessage(AddEnergyStorageSystemNotificationMessage original) : base(original)
        {
        }
    }
}
