/*
 * Defines a request record that carries an ISolarPanelDefinition payload to an actor on top of
 * RequestMessage<ISolarPanelDefinition>. It is built either from a correlation message, actor id,
 * definition and optional source, or by parsing JSON or XML. When parsing, the "request" member is
 * first read into a definition, which is then passed to the base together with the element.
 * ToNotification pairs the request with a response and target actor id to create an
 * AddSolarPanelNotificationMessage. Type fixes the "_t" identifier, and XML output wraps the
 * base's attributes and elements in an element named after the type.
 */
namespace Torrinix.Actors.Sites.Requests
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Threading.Tasks;
    using System.Xml;
    using System.Xml.Serialization;
    using Torrinix.Actors.Devices.SolarPanels;
    using Torrinix.Messaging;

    /// <summary/>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddSolarPanelRequestMessage")]
    public sealed record AddSolarPanelRequestMessage : RequestMessage<ISolarPanelDefinition>,
        IAddSolarPanelRequestMessage
    {
        /// <inheritdoc/>
        protected override Type EqualityContract => typeof(AddSolarPanelRequestMessage);

        /// <summary/>
        public AddSolarPanelRequestMessage(
            IMessage correlation,
            Guid actorId,
            ISolarPanelDefinition request,
            RequestSource? source = default) : base(correlation,
            actorId,
            request,
            source)
        {
        }

        /// <summary>
        /// The payload is read from the "request" property before the base constructor runs,
        /// because it must be supplied as a base constructor argument. The Get form, not the TryGet
        /// form, is used for it.
        /// </summary>
        internal AddSolarPanelRequestMessage(JsonElement json) :
            base(json.GetSolarPanelDefinition("request"), json)
        {
        }

        /// <summary>
        /// The definition is read with defaultPrefix, the same as the rest of
        /// the message. The payload is parsed before the base constructor reads
        /// the common fields.
        /// </summary>
        internal AddSolarPanelRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetSolarPanelDefinitionFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
        {
        }

        /// <inheritdoc />
        public override void ToJson(Utf8JsonWriter writer)
        {
            // This record writes no extra JSON members, so the payload and common fields are
            // whatever the base writes.
            base.ToJson(writer);
        }

        /// <inheritdoc />
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The element name and namespace here are the same as the TypeName and Namespace in
            // the XmlType attribute on this record.
            await writer.WriteStartElementAsync(null, "AddSolarPanelRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes are written first, because an XmlWriter cannot attach attributes to an
            // element after child content has been written into it.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <inheritdoc />
        [JsonPropertyName("_t"), XmlElement("_t")]
        public override string Type => "Actors/Sites/Requests/AddSolarPanel";

        /// <inheritdoc/>
        protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) =>
            new AddSolarPanelNotificationMessage(this, response, targetActorId);

        /// <inheritdoc/>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("AddSolarPanelRequestMessage");
            builder.Append(" { ");
            // A space is added only when PrintMembers reports that it wrote members. The result is
            // "AddSolarPanelRequestMessage { X = 1 }", or "AddSolarPanelRequestMessage { }" when
            // nothing is printed.
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <inheritdoc/>
        protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

        /// <inheritdoc/>
        public override int GetHashCode() => base.GetHashCode();

        /// <inheritdoc />
        public bool Equals(AddSolarPanelRequestMessage other) => ((object)this == other) || base.Equals(other);

        // Copy constructor.
        private AddSolarPanelRequestMessage(AddSolarPanelRequestMessage original) : base(original)
        {
        }
    }
}
