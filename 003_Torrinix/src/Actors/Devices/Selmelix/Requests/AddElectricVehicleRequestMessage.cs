/*
 * Immutable record asking an actor to add an electric vehicle, with an electric vehicle definition
 * as its payload. It is built from a correlation message, target actor id, definition and optional
 * source, or read from JSON or XML where the definition lives under "request" and the base reads
 * the rest. The "_t" type string identifies the request kind. ToNotification turns a handled
 * request into an AddElectricVehicleNotificationMessage, which takes its payload from this
 * request's Request. Serialization, equality, hashing and printing defer to the base, with XML
 * output wrapped in an element of this type's name in the 2030.5 namespace.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Actors.Devices.ElectricVehicles;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddElectricVehicleRequestMessage")]
    public sealed record AddElectricVehicleRequestMessage : RequestMessage<ElectricVehicles.IElectricVehicleDefinition>, IAddElectricVehicleRequestMessage, IEquatable<AddElectricVehicleRequestMessage>
    {
        /// <summary>
        /// The base record equality compares this, so a request of another type with the same
        /// payload is not equal.
        /// </summary>
        protected override Type EqualityContract => typeof(AddElectricVehicleRequestMessage);

        /// <summary>
        /// source defaults to null when omitted, and is handed to the base together with the
        /// correlation message and actor id.
        /// </summary>
        public AddElectricVehicleRequestMessage(IMessage correlation, Guid actorId, ElectricVehicles.IElectricVehicleDefinition request, RequestSource? source = null)
            : base(correlation, actorId, request, source)
        {
        }

        /// <summary>
        /// Reads the definition from the "request" property before the base reads its members from
        /// the same object.
        /// </summary>
        internal AddElectricVehicleRequestMessage(JsonElement json)
            : base(ElectricVehicleDefinitionJsonSerializer.GetElectricVehicleDefinition(json, "request"), json)
        {
        }

        /// <summary>
        /// The definition is read with an empty prefix and the caller's manager, while the base
        /// gets defaultPrefix.
        /// </summary>
        internal AddElectricVehicleRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(ElectricVehicleDefinitionXmlSerializer.GetElectricVehicleDefinitionFromElement(xmlElement, "request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
        {
        }

        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // A null prefix lets the writer pick the prefix bound to the 2030.5 namespace.
            await writer.WriteStartElementAsync(null, "AddElectricVehicleRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

            // Attributes go first because XmlWriter accepts them only before the first child
            // element.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);

            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Fixed request kind written under "_t", and it matches the notification's "_rt" value.
        /// </summary>
        [XmlElement("_t")]
        [JsonPropertyName("_t")]
        public override string Type => "Actors/Devices/Selmelix/Requests/AddElectricVehicle";

        /// <summary>
        /// Pairs this request with its response so the notification carries the same definition and
        /// is addressed to targetActorId.
        /// </summary>
        protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new AddElectricVehicleNotificationMessage(this, response, targetActorId);

        /// <summary>
        /// With no printed members the output is "AddElectricVehicleRequestMessage { }", and
        /// otherwise a space precedes the closing brace.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("AddElectricVehicleRequestMessage");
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
        /// Reference equality short-cuts, and otherwise the base's member and EqualityContract
        /// comparison decides.
        /// </summary>
        public bool Equals(AddElectricVehicleRequestMessage other)
        {
            return (object)this == other || base.Equals(other);
        }

        /// <summary>
        /// Used by "with" expressions to clone via the base copy constructor.
        /// </summary>
        private AddElectricVehicleRequestMessage(AddElectricVehicleRequestMessage original)
            : base(original)
        {
        }
    }
}
