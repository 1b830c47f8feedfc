using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Messaging;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using System.Threading.Tasks;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    /// <summary>
    /// A <see cref="IRequestMessage"/> implementation for a <see cref="ISelmelixGetRequest" /> method.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixGetRequestMessage")]
    public sealed record SelmelixGetRequestMessage
        : RequestMessage<ISelmelixGetRequest>,
          ISelmelixGetRequestMessage,
          IEquatable<SelmelixGetRequestMessage>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SelmelixGetRequestMessage" /> class.
        /// </summary>
        /// <param name="correlation">The message <see cref="IMessage"/> from which correlation information is copied.</param>
        /// <param name="actorId">The <see cref="Guid" /> identity of the actor that will handle the message.</param>
        /// <param name="request">The <see cref="ISelmelixGetRequest"/>.</param>
        /// <param name="source">The optional <see cref="RequestSource"/>.</param>
        public SelmelixGetRequestMessage(IMessage? correlation, Guid actorId, ISelmelixGetRequest request, RequestSource? source = null)
            : base(correlation, actorId, request, source)
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="SelmelixGetRequestMessage" /> class.
        /// </summary>  
        /// <param name="json">The <see cref="JsonElement" /> containing the read-only Json data.</param>
        internal SelmelixGetRequestMessage(JsonElement json)
            : base(SelmelixGetRequestJsonSerializer.GetSelmelixGetRequest(json, "request"), json)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SelmelixGetRequestMessage" /> class.
        /// </summary>  
        /// <param name="xmlElement">The <see cref="XmlElement" /> containing the read-only Xml data.</param>
        /// <param name="defaultPrefix">The default namespace prefix.</param>
        /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> instance.</param>
        internal SelmelixGetRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base((ISelmelixGetRequest)SelmelixGetRequestXmlSerializer.GetSelmelixGetRequestFromElement(xmlElement, "request", string.Empty, nsmgr), xmlElement, defaultPrefix, nsmgr)
        {
        }

        #endregion
        #region Methods

        /// <inheritdoc/>
        public override void ToJson(Utf8JsonWriter writer)
        {
            // The request payload and correlation fields are written by the base, since this
            // record adds nothing to them.
            base.ToJson(writer);
        }

        /// <inheritdoc/>
        public async override ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The element name and namespace must match the XmlType declared on the record so that
            // the XML readers can find it again.
            await writer.WriteStartElementAsync(default(string), "SelmelixGetRequestMessage", @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);

            // Attributes are written first because an XmlWriter rejects attributes once child
            // content has begun.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

            await WriteXmlElementsAsync(writer).ConfigureAwait(false);

            await writer.WriteEndElementAsync().ConfigureAwait(false);

        }
        #endregion
        #region Message Overrides

        /// <inheritdoc/>
        [JsonPropertyName("_t")]
        [XmlElement("_t")]
        public override string Type => "Actors/Devices/Selmelix/Requests/SelmelixGet";


        /// <inheritdoc/>
        protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
        {
                    // Pairs this request with its response as a SelmelixGetNotificationMessage,
                    // addressed to the actor with the given id.
                    return new SelmelixGetNotificationMessage(this, response, targetActorId);
        }

        #endregion

        #region Object Overrides

        /// <summary>
        /// Returns a <see cref="string" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="string" /> that represents this instance.</returns>
        public override string ToString()
        {
            // Builds the output as "SelmelixGetRequestMessage { members }", naming this type
            // explicitly.
            StringBuilder stringBuilder = new StringBuilder();
            _ = stringBuilder.Append(nameof(SelmelixGetRequestMessage));
            _ = stringBuilder.Append(" { ");

            // A space is added only when members were printed, so an empty result gives
            // "SelmelixGetRequestMessage { }".
            if (PrintMembers(stringBuilder))
            {
                _ = stringBuilder.Append(' ');
            }

            _ = stringBuilder.Append('}');
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Prints the members of a <see cref="SelmelixGetRequestMessage"/> to an active <see cref="StringBuilder"/> instance.
        /// </summary>
        /// <param name="builder">The <see cref="StringBuilder"/>.</param>
        /// <returns>A value indicating whether the builder is still active to accept additional information.</returns>
        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        /// <summary>
        /// The hash uses base state only, which matches Equals, since this type adds no fields.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <inheritdoc/>
        public bool Equals(SelmelixGetRequestMessage? other) => (object)this == other || base.Equals(other);

        #endregion

        #region Constructors

        /// <summary>
        /// Copy constructor used by "with" expressions; all state lives in the base, so nothing
        /// else is copied.
        /// </summary>
        private SelmelixGetRequestMessage(SelmelixGetRequestMessage original)
            : base(original)
        {
        }
        #endregion
    }
}
