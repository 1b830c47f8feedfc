/*
 * Defines the message that pairs an IAddEnergyStorageSystemRequestMessage with a response and a
 * target actor id, and lets it round-trip through JSON and XML. All three constructors forward
 * straight to NotificationMessage. The type adds only its XML element name and a fixed
 * request-type tag. Its record overrides defer to the base, so equality, hashing and printing
 * depend only on inherited state.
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
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Sites.Requests
{
    /// <summary>
    /// The type name and namespace here are the same literal strings passed to
    /// WriteStartElementAsync in ToXmlAsync, and the two must be kept in step.
    /// </summary>
    [XmlType(TypeName = "AddEnergyStorageSystemNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record AddEnergyStorageSystemNotificationMessage : NotificationMessage, IEquatable<AddEnergyStorageSystemNotificationMessage>
    {
        /// <inheritdoc cref="NotificationMessage(IRequestMessage, IResponseMessage, Guid)"/>
        public AddEnergyStorageSystemNotificationMessage(IAddEnergyStorageSystemRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId) { }


        /// <inheritdoc cref="Deserializable.Deserializable(JsonElement)"/>
        internal AddEnergyStorageSystemNotificationMessage(JsonElement json) : base(json) { }


        /// <inheritdoc cref="Deserializable.Deserializable(XmlElement, string, XmlNamespaceManager)"/>
        internal AddEnergyStorageSystemNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }


        /// <inheritdoc />
        public override void ToJson(Utf8JsonWriter writer)
        {
            // Nothing is added beyond what NotificationMessage writes, so the JSON shape is
            // exactly the base shape.
            base.ToJson(writer);
        }

        /// <summary>
        /// Writes out this <see cref="AddEnergyStorageSystemNotificationMessage"/> as an XML element.
        /// </summary>
        /// <param name="writer">Provides non-cached, forwards-only access to XML data.</param>
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // A null prefix lets the XmlWriter reuse a prefix already bound to this namespace, or
            // declare it as the default namespace.
            await writer.WriteStartElementAsync(null, "AddEnergyStorageSystemNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes must come before child elements, because an XmlWriter closes the start
            // tag as soon as content is written and rejects later attributes.
            await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            // Balances the start element above, so the writer ends at the depth it had on entry.
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <inheritdoc/>
        [JsonPropertyName("_rt")]
        [XmlElement("_rt")]
        public override string? RequestType => "Actors/Sites/Requests/AddEnergyStorageSystem";

        /// <inheritdoc />
        /// <remarks>
        /// The reason why the <see cref="ToString"/> is being overridden is a requirement by <see cref="IJsonSerialize"/>.
        /// </remarks>
        public override string ToString()
        {
            // Builds the same shape a record prints by default, for example
            // "AddEnergyStorageSystemNotificationMessage { A = 1 }", or
            // "AddEnergyStorageSystemNotificationMessage { }" when no members print.
            var builder = new StringBuilder();
            builder.Append(nameof(AddEnergyStorageSystemNotificationMessage));
            builder.Append(" { ");
            // PrintMembers returns true only when it appended something, so the extra space keeps
            // the members off the closing brace.
            if (this.PrintMembers(builder)) builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }

        /// <inheritdoc />
        protected override bool PrintMembers(StringBuilder builder)
        {
            // Only inherited members are printed, since this type declares no state of its own.
            return base.PrintMembers(builder);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // The hash comes entirely from base state, which matches Equals below also deferring
            // to the base.
            return base.GetHashCode();
        }

        /// <inheritdoc/>
        public bool Equals(AddEnergyStorageSystemNotificationMessage? other) => ReferenceEquals(this, other) || base.Equals(other);
    }
}
