/*
 * A sealed request record whose payload is an IElectricVehicleDefinition. The JSON and XML
 * constructors first parse the nested "request" child into a definition through the
 * electric-vehicle serializers. They then give that definition and the same source node to
 * RequestMessage, which reads the remaining fields. ToNotification turns the request into an
 * ElectricVehicleConfigurationNotificationMessage for a given response and target actor. XML
 * output wraps the base class's attributes and elements in an element named for this record.
 */
#nullable enable
#pragma warning disable 1591
// ReSharper disable All
namespace Torrinix.Actors.Sites.Requests
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ElectricVehicleConfigurationRequestMessage")]
    public sealed record ElectricVehicleConfigurationRequestMessage : global::Torrinix.Messaging.RequestMessage<global::Torrinix.Actors.Devices.ElectricVehicles.IElectricVehicleDefinition>, global::Torrinix.Actors.Sites.Requests.IElectricVehicleConfigurationRequestMessage, System.IEquatable<global::Torrinix.Actors.Sites.Requests.ElectricVehicleConfigurationRequestMessage>
    {
        /// <summary>
        /// Equality requires both sides to be ElectricVehicleConfigurationRequestMessage. Another
        /// request type with the same payload is never equal.
        /// </summary>
        protected override System.Type EqualityContract => typeof(ElectricVehicleConfigurationRequestMessage);

        /// <summary>
        /// source is optional and defaults to null. It is passed to the base unchanged, together
        /// with the correlation message, actorId and definition.
        /// </summary>
        public ElectricVehicleConfigurationRequestMessage(global::Torrinix.Messaging.IMessage correlation, System.Guid actorId, global::Torrinix.Actors.Devices.ElectricVehicles.IElectricVehicleDefinition request, global::Torrinix.Messaging.RequestSource? source = default)
             : base(correlation, actorId, request, source)
        {
        }

        /// <summary>
        /// The "request" property is parsed before the base constructor runs, because it is a base
        /// constructor argument. The whole json element is also passed so the base can read its own
        /// fields.
        /// </summary>
        internal ElectricVehicleConfigurationRequestMessage(System.Text.Json.JsonElement json) : base(global::Torrinix.Actors.Devices.ElectricVehicles.ElectricVehicleDefinitionJsonSerializer.GetElectricVehicleDefinition(json, "request"), json)
        {
        }

        /// <summary>
        /// The nested "request" child is read with an empty prefix, while the outer element's
        /// remaining fields are read by the base with defaultPrefix and nsmgr.
        /// </summary>
        internal ElectricVehicleConfigurationRequestMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) : base(global::Torrinix.Actors.Devices.ElectricVehicles.ElectricVehicleDefinitionXmlSerializer.GetElectricVehicleDefinitionFromElement(xmlElement, "request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
        {
        }

        public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
        {
            await writer.WriteStartElementAsync((string?) default, @"ElectricVehicleConfigurationRequestMessage", @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Serialized as "_t", this route string tells request types apart. The notification record
        /// uses "_rt" instead.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyNameAttribute(@"_t")]
        [System.Xml.Serialization.XmlElementAttribute(@"_t")]
        public override string Type => @"Actors/Sites/Requests/ElectricVehicleConfiguration";

        /// <summary>
        /// Builds the matching notification from this request, the response and the target actor
        /// id. The request instance itself is passed, not a copy.
        /// </summary>
        protected internal override Torrinix.Messaging.NotificationMessage ToNotification(global::Torrinix.Messaging.IResponseMessage response, System.Guid targetActorId)
        {
            return new ElectricVehicleConfigurationNotificationMessage(this, response, targetActorId);
        }

        /// <summary>
        /// Gives "ElectricVehicleConfigurationRequestMessage { }" when PrintMembers returns false.
        /// Otherwise the members are followed by a space before the closing brace.
        /// </summary>
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("ElectricVehicleConfigurationRequestMessage");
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
            return base.PrintMembers(builder);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool Equals(ElectricVehicleConfigurationRequestMessage? other)
        {
            return (ReferenceEquals(this, other) || (base.Equals(other)));
        }

        /// <summary>
        /// Used by `with` expressions. Copying is left entirely to the base copy constructor.
        /// </summary>
        private ElectricVehicleConfigurationRequestMessage(ElectricVehicleConfigurationRequestMessage original) : base(original)
        {
        }
    }
}
