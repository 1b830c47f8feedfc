using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests
{
    /// <summary>
    /// Represents an add signing authority request message sent to an actor.
    /// </summary>
    /// <seealso cref="IAddSigningAuthorityRequest"/>
    /// <seealso cref="Torrinix.Messaging.IMessage"/>
    /// <seealso cref="IAddSigningAuthorityRequestMessage"/>
    /// <seealso cref="RequestMessage"/>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddSigningAuthorityRequestMessage")]
    public sealed record AddSigningAuthorityRequestMessage : RequestMessage<IAddSigningAuthorityRequest>, IAddSigningAuthorityRequestMessage, IEquatable<AddSigningAuthorityRequestMessage>
    {
        /// <inheritdoc/>
        protected override Type EqualityContract => typeof(AddSigningAuthorityRequestMessage);

        /// <summary>
        /// Initializes a new instance of the <see cref="AddSigningAuthorityRequestMessage" /> record.
        /// </summary>
        /// <param name="correlation">(optional) The message that caused this request to be sent.</param>
        /// <param name="actorId">The sender of this message.</param>
        /// <param name="request">The request message to be sent to <see cref="NotificationMessage.RecipientId"/></param>
        /// <param name="source">(optional) The source of request when different from <seealso cref="Torrinix.Messaging.IMessage.CorrelationId"/></param>
        /// <seealso cref="IAddSigningAuthorityRequestMessage"/>
        /// <seealso cref="Torrinix.Messaging.IMessage"/>
        public AddSigningAuthorityRequestMessage(IMessage correlation, Guid actorId, IAddSigningAuthorityRequest request, RequestSource? source = null)
            : base(correlation, actorId, request, source) { }

        /// <summary>
        /// Internal constructor to support reflection construction from json.
        /// </summary>
        /// <param name="json">The json element representing this object's state.</param>
        internal AddSigningAuthorityRequestMessage(JsonElement json) : base((IAddSigningAuthorityRequest)AddSigningAuthorityRequestJsonSerializer.GetAddSigningAuthorityRequest(json, "request"), json) { }

        /// <summary>
        /// Deserialization constructor.
        /// </summary>
        /// <param name="xmlElement">Xml encoded data to construct this object.</param>
        /// <param name="defaultPrefix">The namespace prefix to use for this object's data.</param>
        /// <param name="nsmgr">The XmlNamespaceManager to use when searching for the given data.</param>
        internal AddSigningAuthorityRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base((IAddSigningAuthorityRequest)AddSigningAuthorityRequestXmlSerializer.GetAddSigningAuthorityRequestFromElement(xmlElement, "request", "", nsmgr), xmlElement, defaultPrefix, nsmgr) { }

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
            // The element name and namespace written here match the XmlType attribute on this
            // record, so readers that look the element up by name in the 2030.5 namespace find it.
            // A null prefix lets the writer pick or reuse whichever prefix is already bound to
            // that namespace.
            await writer.WriteStartElementAsync(null, "AddSigningAuthorityRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes must be written while the start tag is still open. XmlWriter rejects
            // attributes once child content has begun, so this call has to stay ahead of the
            // element writes.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            // Child elements come after all attributes, which keeps the attribute-then-content
            // order the writer enforces.
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            // This closes the element opened above, so the caller receives a balanced fragment and
            // must not close it again.
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Returns the assembly qualified name of this message type for deserialization purposes.
        /// </summary>
        /// <seealso cref="IGraphMessage.Type"/>
        /// <remarks>
        /// May not match actual type name due to logical separation between providers and actor implementation.
        /// <para>Example only: "Actors/Audits/FileAudits/Requests/AuditFile".</para>
        /// </remarks>
        /// <value>The assembly qualified name of the type.</value>
        [JsonPropertyName("_t")]
        [XmlElement("_t")]
        public override string Type => "Actors/Applications/TorrinixApplications/Requests/AddSigningAuthority";

        /// <summary>
        /// Returns this message instance formatted as its notification counterpart for the given paramaters.
        /// </summary>
        /// <param name="response">Actor owned response or error message that describes the request results.</param>
        /// <param name="targetActorId">Id of the actor newly created if not <seealso cref="Guid.Empty"/>, else other recipient/observer of notification message.</param>
        /// <seealso cref="NotificationMessage"/>
        /// <seealso cref="IAddSigningAuthorityRequestMessage"/>
        protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new AddSigningAuthorityNotificationMessage(this, response, targetActorId);

        /// <inheritdoc/>
        public override string ToString()
        {
            // This follows the compiler's record format, "TypeName { members }", but uses this
            // record's own name instead of an inherited one.
            StringBuilder builder = new StringBuilder();
            builder.Append(nameof(AddSigningAuthorityRequestMessage));
            builder.Append(" { ");
            // PrintMembers returns true only when it appended at least one member. The extra space
            // is then added so the output reads "{ A = 1 }" and not "{ A = 1}".
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }

            // With no members the result is "AddSigningAuthorityRequestMessage { }", because the
            // opening text already ends in a space.
            builder.Append('}');
            return builder.ToString();
        }
        /// <inheritdoc/>
        protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);
        /// <inheritdoc/>
        public override int GetHashCode() => base.GetHashCode();
        /// <inheritdoc/>
        public bool Equals(AddSigningAuthorityRequestMessage? other) => ((object)this == other) || base.Equals(other);
        /// <inheritdoc/>
        private AddSigningAuthorityRequestMessage(AddSigningAuthorityRequestMessage original) : base(original) { }
    }
}
