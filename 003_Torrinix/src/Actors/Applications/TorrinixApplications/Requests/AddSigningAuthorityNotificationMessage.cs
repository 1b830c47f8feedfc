using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests
{
    /// <summary>
    /// Represents an add signing authority asynchronous notification response to the request issued in an <see cref="AddSigningAuthorityRequestMessage"/>.
    /// </summary>
    /// <seealso cref="IAddSigningAuthorityRequest"/>
    /// <seealso cref="Torrinix.Messaging.IMessage"/>
    /// <seealso cref="NotificationMessage"/>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddSigningAuthorityNotificationMessage")]
    public sealed record AddSigningAuthorityNotificationMessage : NotificationMessage, IEquatable<AddSigningAuthorityNotificationMessage>
    {
        /// <inheritdoc/>
        protected override Type EqualityContract => typeof(AddSigningAuthorityNotificationMessage);

        /// <summary>
        /// Initializes a new add signing authority notification instance.
        /// </summary>
        /// <param name="request">Source request that instigated this notification message.</param>
        /// <param name="response">The response containing results of the request.</param>
        /// <param name="targetActorId">The id of the actor the notification should go to.</param>
        public AddSigningAuthorityNotificationMessage(IAddSigningAuthorityRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId) { }

        /// <summary>
        /// Internal constructor to support reflection construction from json.
        /// </summary>
        /// <param name="json">The json element representing this object's state.</param>
        internal AddSigningAuthorityNotificationMessage(JsonElement json) : base(json) { }
        /// <summary>
        /// Deserialization constructor.
        /// </summary>
        /// <param name="xmlElement">Xml encoded data to construct this object.</param>
        /// <param name="defaultPrefix">The namespace prefix to use for this object's data.</param>
        /// <param name="nsmgr">The XmlNamespaceManager to use when searching for the given data.</param>
        internal AddSigningAuthorityNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

        /// <summary>
        /// Serializes this object as json.
        /// </summary>
        /// <param name="writer">The json writer receiving this object's data.</param>
        /// <seealso cref="IGraphSerializable"/>
        /// <seealso cref="IJsonSerialize"/>
        public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

        /// <summary>
        /// Writes this object to XmlWriter using the serialization format of the type indicted by <see cref="ISubscribableType.Type"/>.
        /// </summary>
        /// <param name="writer">The xml writer that will have WriteEndElement called when this method completes.</param>
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The element name and namespace match the XmlType attribute on this record. A null
            // prefix leaves the choice of prefix to the writer's existing namespace bindings.
            await writer.WriteStartElementAsync(null, "AddSigningAuthorityNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes have to precede any child content while the start tag is open, or
            // XmlWriter throws.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            // Child elements are written only after every attribute.
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            // This closes the element opened above, so the caller must not write its own end
            // element.
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Returns the assembly qualified name of the request type that instigated this notification.
        /// </summary>
        /// <seealso cref="IGraphMessage.Type"/>
        /// <remarks>
        /// May not match actual type name due to logical separation between providers and actor implementation.
        /// <para>Example only: "Actors/Audits/FileAudits/Requests/AuditFile".</para>
        /// </remarks>
        /// <value>The assembly qualified name of the type.</value>
        [JsonPropertyName("_rt")]
        [XmlElement("_rt")]
        public override string RequestType => "Actors/Applications/TorrinixApplications/Requests/AddSigningAuthority";

        /// <inheritdoc/>
        public override string ToString()
        {
            // This keeps the compiler's record text shape, "TypeName { members }", with this
            // notification's own name.
            StringBuilder builder = new StringBuilder();
            builder.Append(nameof(AddSigningAuthorityNotificationMessage));
            builder.Append(" { ");
            // A true result means members were appended, so a trailing space goes before the
            // brace. For example, "{ A = 1 }".
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }

            // With no members the text is "AddSigningAuthorityNotificationMessage { }".
            builder.Append('}');
            return builder.ToString();
        }
        /// <inheritdoc/>
        protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);
        /// <inheritdoc/>
        public override int GetHashCode() => base.GetHashCode();
        /// <inheritdoc/>
        public bool Equals(AddSigningAuthorityNotificationMessage? other) => ((object)this == other) || base.Equals(other);
        /// <inheritdoc/>
        private AddSigningAuthorityNotificationMessage(AddSigningAuthorityNotificationMessage original) : base(original) { }
    }
}
