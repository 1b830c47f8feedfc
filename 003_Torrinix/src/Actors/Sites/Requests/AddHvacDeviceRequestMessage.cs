/*
 * Defines a request message whose payload is an IHVACDefinition, carried through the generic
 * RequestMessage base. When deserializing, both constructors first read the nested "request"
 * property with the HVAC definition serializers, then let the base read the shared fields from the
 * same element. ToNotification combines this request, a response and a target actor id into an
 * AddHvacDeviceNotificationMessage. Serialization, printing, hashing and equality all defer to the
 * base, so only the XML element name and the "_t" type tag are specific to this type.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.HVACs;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Sites.Requests
{
    /// <summary>
    /// Neither deserializing constructor checks that "request" was found; the JSON path casts with
    /// a null-forgiving operator, and the XML path passes the lookup result straight to the base as
    /// the payload.
    /// </summary>
    [XmlType(TypeName = "AddHvacDeviceRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record AddHvacDeviceRequestMessage : RequestMessage<IHVACDefinition>, IAddHvacDeviceRequestMessage, IEquatable<AddHvacDeviceRequestMessage>
    {
        /// <inheritdoc cref="RequestMessage{TRequest}.RequestMessage(IMessage, Guid, TRequest, RequestSource?)"/>
        public AddHvacDeviceRequestMessage(IMessage correlation, Guid actorId, IHVACDefinition request, RequestSource? source = null) : base(correlation, actorId, request, source) { }


        /// <inheritdoc cref="Deserializable.Deserializable(JsonElement)"/>
						internal AddHvacDeviceRequestMessage(JsonElement json) : base((IHVACDefinition)HVACDefinitionJsonSerializer.GetHVACDefinition(json, "request")!, json)
						{
						}


        /// <inheritdoc cref="Deserializable.Deserializable(XmlElement, string, XmlNamespaceManager)"/>
						internal AddHvacDeviceRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(HVACDefinitionXmlSerializer.GetHVACDefinitionFromElement(xmlElement, "request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
						{
						}


        /// <inheritdoc />
        public override void ToJson(Utf8JsonWriter writer)
        {
            // The base writes both the payload and the shared fields; nothing specific to this
            // type is added to the JSON.
            base.ToJson(writer);
        }

        /// <summary>
        /// Writes out this <see cref="AddHvacDeviceRequestMessage"/> as an XML element.
        /// </summary>
        /// <param name="writer">Provides non-cached, forwards-only access to XML data.</param>
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The element name and namespace must match the XmlType attribute on this record.
            await writer.WriteStartElementAsync(null, "AddHvacDeviceRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes go first, because the writer rejects attributes once child content has
            // closed the start tag.
            await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            // Closes the element opened above, leaving the writer at its entry depth.
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <inheritdoc/>
        [JsonPropertyName("_t")]
        [XmlElement("_t")]
        public override string? Type => "Actors/Sites/Requests/AddHvacDevice";

        /// <inheritdoc/>
        protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new AddHvacDeviceNotificationMessage(this, response, targetActorId);

        /// <inheritdoc />
        /// <remarks>
        /// The reason why the <see cref="ToString"/> is being overridden is a requirement by <see cref="IJsonSerialize"/>.
        /// </remarks>
        public override string ToString()
        {
            // Produces the record-style form, such as "AddHvacDeviceRequestMessage { A = 1 }", or
            // "AddHvacDeviceRequestMessage { }" when the base prints nothing.
            var builder = new StringBuilder();
            builder.Append(nameof(AddHvacDeviceRequestMessage));
            builder.Append(" { ");
            // The space is added only when PrintMembers reports that it wrote members.
            if (this.PrintMembers(builder)) builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }

        /// <inheritdoc />
        protected override bool PrintMembers(StringBuilder builder)
        {
            // Prints only inherited members, the payload included if the base prints it.
            return base.PrintMembers(builder);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // The hash uses base state alone, consistent with Equals below.
            return base.GetHashCode();
        }

        /// <inheritdoc/>
        public bool Equals(AddHvacDeviceRequestMessage? other) => ReferenceEquals(this, other) || base.Equals(other);
    }
}
