/*
 * Immutable record announcing that an electric vehicle was added, carrying an electric vehicle
 * definition as its payload. It is built either from the originating request, its response and a
 * target actor id, or from JSON or XML where the payload is read from the "request" property and
 * the base type reads the rest. JSON output comes entirely from the base. XML output wraps the
 * base's attributes and elements in an element of this type's name in the 2030.5 namespace.
 * Equality, hashing and printing all defer to the base, with EqualityContract keeping this type
 * distinct from other notifications with the same data.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddElectricVehicleNotificationMessage")]
    public sealed record AddElectricVehicleNotificationMessage : NotificationMessage<ElectricVehicles.IElectricVehicleDefinition>, IEquatable<AddElectricVehicleNotificationMessage>
    {
        /// <summary>
        /// The record equality in the base compares this value, so another notification type
        /// holding identical data is never equal to this one.
        /// </summary>
        protected override Type EqualityContract => typeof(AddElectricVehicleNotificationMessage);

        /// <summary>
        /// The request is passed twice: as the whole originating message, and through
        /// request.Request as the definition that becomes the payload.
        /// </summary>
        public AddElectricVehicleNotificationMessage(IAddElectricVehicleRequestMessage request, IResponseMessage response, Guid targetActorId)
            : base(request, request.Request, response, targetActorId)
        {
        }

        /// <summary>
        /// The payload is read from the "request" property first, then the base reads its own
        /// members from the same JSON object.
        /// </summary>
        internal AddElectricVehicleNotificationMessage(JsonElement json)
            : base(ElectricVehicles.ElectricVehicleDefinitionJsonSerializer.GetElectricVehicleDefinition(json, "request"), json)
        {
        }

        /// <summary>
        /// The payload reader is given an empty prefix and the caller's namespace manager, while
        /// the base receives the caller's defaultPrefix.
        /// </summary>
        internal AddElectricVehicleNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(ElectricVehicles.ElectricVehicleDefinitionXmlSerializer.GetElectricVehicleDefinitionFromElement(xmlElement, "request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
        {
        }

        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // A null prefix leaves the writer to choose the prefix for the 2030.5 namespace.
            await writer.WriteStartElementAsync(null, "AddElectricVehicleNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

            // Attributes must follow the start element directly, before any child element is
            // written, or XmlWriter rejects them.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);

            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Fixed identifier of the originating request kind, written under "_rt" in both XML and
        /// JSON.
        /// </summary>
        [XmlElement("_rt")]
        [JsonPropertyName("_rt")]
        public override string RequestType => "Actors/Devices/Selmelix/Requests/AddElectricVehicle";

        /// <summary>
        /// Keeps the record display shape. With no members printed the result is
        /// "AddElectricVehicleNotificationMessage { }". When PrintMembers returns true, a trailing
        /// space is added before "}".
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("AddElectricVehicleNotificationMessage");
            builder.Append(" { ");
            if (PrintMembers(builder))
                builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// The reference check short-cuts identical instances. Otherwise the base compares
        /// EqualityContract and its members, so a null other yields false.
        /// </summary>
        public bool Equals(AddElectricVehicleNotificationMessage other)
        {
            return (object)this == other || base.Equals(other);
        }

        /// <summary>
        /// Copy constructor used by record "with" expressions, and it copies only what the base
        /// copies.
        /// </summary>
        private AddElectricVehicleNotificationMessage(AddElectricVehicleNotificationMessage original)
            : base(original)
        {
        }
    }
}
