using System;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Torrinix.Actors.Authorization;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Text;
using System.Text.Json;
using System.Xml;
using static System.Text.Json.JsonSerializer;


namespace Torrinix.Graph.Responses {
    /// <summary>
    /// Responds with the information about the client, call this function to determine who the current logged in user is, the roles and scopes the current session is validated for.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ConnectedResponseMessage")]
    public sealed record ConnectedResponseMessage : ResponseMessage<IConnectedResponse>, IConnectedResponseMessage {
        /// <inheritdoc />
        protected override Type EqualityContract => typeof(ConnectedResponseMessage);

        /// <inheritdoc />
        /// <param name="request">Request which caused the error</param>
        /// <param name="error">Error resulting from the request</param>
        private ConnectedResponseMessage(IRequestMessage request, RequestException error) :
            base(request, error) {
        }

        /// <inheritdoc />
        public static ConnectedResponseMessage ForException(RequestMessage request, RequestException e) => new ConnectedResponseMessage(request: request, error: e);

        /// <summary>
        /// Get the messageType identifier for this message type. Generally in abbreviated format without namespaces,
        /// e.g. Torrinix/Requests/Discovery/Resources
        /// </summary>
        [JsonPropertyName("_t")]
        [XmlElement("_t")]
        public override string Type => "Graph/Responses/Connected";

        /// <summary>
        /// The result is read with a Try reader, so an error response with no "result" property
        /// still constructs. The base class reads the rest.
        /// </summary>
        internal ConnectedResponseMessage(in JsonElement json) : base(result: json.TryGetConnectedResponse("result"), json: json) { }

        /// <summary>
        /// The result element is looked up with an empty prefix, while the given defaultPrefix goes
        /// to the base class for the shared message fields.
        /// </summary>
        internal ConnectedResponseMessage(in XmlElement xmlElement, string? defaultPrefix, in XmlNamespaceManager nsmgr) : base(result: xmlElement.TryGetConnectedResponseFromElement("result", "", nsmgr), xmlElement: xmlElement, defaultNamespace: defaultPrefix ?? "ns", nsmgr: nsmgr) { }

        /// <inheritdoc />
        public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer: writer);

        /// <summary>
        /// Wraps the content in a ConnectedResponseMessage element in the IEEE 2030.5 namespace.
        /// Attributes are written first, because an XmlWriter cannot add them after child content.
        /// </summary>
        public override async ValueTask ToXmlAsync(XmlWriter writer) {
            await writer.WriteStartElementAsync(null, "ConnectedResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <inheritdoc />
        public override string ToString() {
            // Output has the shape "ConnectedResponseMessage { ... }", with the members supplied
            // by the base PrintMembers.
            var builder = new StringBuilder();
            builder.Append("ConnectedResponseMessage");
            builder.Append(" { ");
            if (this.PrintMembers(builder: builder))
                builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }

        /// <inheritdoc />
        protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder: builder);

        /// <inheritdoc />
        public override int GetHashCode() => base.GetHashCode();

        /// <inheritdoc />
        public bool Equals(ConnectedResponseMessage? other) => ReferenceEquals(this, other) || base.Equals(other: other);
        /// <summary>
        /// Copy constructor for with-expressions. Copying is left entirely to the base.
        /// </summary>
        private ConnectedResponseMessage(ConnectedResponseMessage original) :
            base(original: original) {
        }
    }
}
