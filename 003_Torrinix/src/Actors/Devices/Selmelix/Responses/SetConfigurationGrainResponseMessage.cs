using System;
using System.Text.Json;
using System.Xml;
using System.Net.Http;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using Torrinix.Messaging;
using Torrinix.Actors;
using Torrinix.Actors.Configuration;
namespace Torrinix.Actors.Devices.Selmelix.Responses { [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SetConfigurationGrainResponseMessage")] /// <summary>
 /// /// Indicate the result of an SetConfiguration operation on the    /// acConfiguration object created or modified. The Server    /// Response message shall always include Common Response    /// information.
 /// </summary>
 public sealed record SetConfigurationGrainResponseMessage : global::Torrinix.Messaging.ResponseMessage<global::Torrinix.Actors.Configuration.IConfigurationDefinition>, global::Torrinix.Actors.Devices.Selmelix.Responses.ISetConfigurationGrainResponseMessage, global::Torrinix.Messaging.IResponseMessage<global::Torrinix.Actors.Configuration.IConfigurationDefinition> {

        /// <inheritdoc />
        protected override global::System.Type EqualityContract => typeof(global::Torrinix.Actors.Devices.Selmelix.Responses.SetConfigurationGrainResponseMessage);
        /// <summary>
        /// Error responses are built only through ForException, so a caller cannot pair an error
        /// with a result value.
        /// </summary>
        private SetConfigurationGrainResponseMessage(global::Torrinix.Messaging.IRequestMessage request, global::Torrinix.Graph.RequestException error)
            : base(request, error)
        {
        }
        /// <summary>
        /// Factory that creates a ResponseMessage that represents an Exception
        /// </summary>
        /// <param name="request">The causal request</param>
        /// <param name="e">Error that will be encoded in the response</param>
        public static SetConfigurationGrainResponseMessage ForException(global::Torrinix.Messaging.RequestMessage request, global::Torrinix.Graph.RequestException e) => new SetConfigurationGrainResponseMessage(request, e);
        /// <summary>
        /// Reads the response from JSON; the "result" property is optional, and a missing one gives
        /// a null result rather than an exception.
        /// </summary>
        internal SetConfigurationGrainResponseMessage(global::System.Text.Json.JsonElement json) : base(
            result: json.TryGetConfigurationDefinition(propertyName: "result"),
            json: json)
        {
        }
        /// <summary>
        /// The "result" child is looked up with defaultPrefix, which also goes to the base for the
        /// common response fields.
        /// </summary>
        internal SetConfigurationGrainResponseMessage(global::System.Xml.XmlElement xmlElement, string? defaultPrefix, global::System.Xml.XmlNamespaceManager nsmgr) : base(
            result: xmlElement.TryGetConfigurationDefinitionFromElement(propertyName: "result", defaultPrefix: defaultPrefix!, nsmgr: nsmgr),
            xmlElement: xmlElement,
            defaultPrefix!,
            nsmgr: nsmgr)
        {
        }
        /// <inheritdoc/>
        public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
        {
            // No members are added beyond the base, so the JSON shape is exactly the common
            // response written by the base.
            base.ToJson(writer);
        }
        /// <inheritdoc/>
        public override async ValueTask ToXmlAsync(System.Xml.XmlWriter writer) {
            // The element is written in the IEEE 2030.5 namespace with a null prefix, so the
            // writer chooses or reuses the namespace prefix.
            await writer.WriteStartElementAsync(prefix: null, localName: "SetConfigurationGrainResponseMessage", ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes must be written before any child element, or the XmlWriter fails.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        /// <summary>
        /// This "_t" value tags the message type on the wire; changing it breaks readers that
        /// dispatch on it.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("_t")]
        [System.Xml.Serialization.XmlElementAttribute("_t")]
        public override string Type => "Actors/Devices/Selmelix/Responses/SetConfigurationGrain";
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("SetConfigurationGrainResponseMessage");
            builder.Append(" { ");
            // A space goes before the closing brace only when the base printed any members, giving
            // "{ }" for an empty record.
            if (PrintMembers(builder)) {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        /// <summary>
        /// Print the members
        /// </summary>
        protected override bool PrintMembers(System.Text.StringBuilder builder) {
            return base.PrintMembers(builder);
        }
        /// <summary>
        /// Serves as the default hash function.
        /// </summary>
        /// <returns>
        /// A hash code for the current object.
        /// </returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <inheritdoc/>
        public bool Equals(SetConfigurationGrainResponseMessage? other)
        {
            // Equality and hashing defer wholly to the base, because this record adds no state.
            return ReferenceEquals(this, other)
                   || base.Equals(other);
        }
        /// <summary>
        /// The copy constructor that record "with" expressions use; it is private because the type
        /// is sealed.
        /// </summary>
        private SetConfigurationGrainResponseMessage(SetConfigurationGrainResponseMessage original) : base(original) {}
    } } // namespace global::Torrinix.Actors.Devices.Selmelix.Responses
