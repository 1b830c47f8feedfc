using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix;
using Torrinix.Graph;
using Torrinix.Text.Json;
using Microsoft.Extensions.Logging;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
    /// <summary>
    /// Structure: ChangeAvailabilityRequest
    /// Data Type: Complex
    /// Reference: urn:ieee:std:2030.5:ns:ChangeAvailabilityRequest
    /// </summary>
    ///
    [XmlType("ChangeAvailabilityRequest", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record ChangeAvailabilityRequest :
        IChangeAvailabilityRequest,
        IGraphSerializable,
        IXmlSerialize,
        IJsonSerialize
    {
        /// <summary>
        /// Create <see cref="ChangeAvailabilityRequest"/>.
        /// </summary>
        /// <param name="evseId">Value for EvseId.</param>
        /// <param name="operationalStatus">Value for OperationalStatus.</param>
        public ChangeAvailabilityRequest(int evseId, OperationalStatus operationalStatus)
        {
            EvseId = evseId;
            OperationalStatus = operationalStatus;
        }

        /// <summary>
        /// Create <see cref="ChangeAvailabilityRequest"/> from JSON.
        /// </summary>
        /// <param name="json">JSON element.</param>
        internal ChangeAvailabilityRequest(JsonElement json)
        {
            // Both properties are read as required, so a missing evseId or operationalStatus fails
            // construction rather than defaulting.
            EvseId = json.GetInt32("evseId");
            OperationalStatus = json.GetOperationalStatus("operationalStatus");
        }

        /// <summary>
        /// Create <see cref="ChangeAvailabilityRequest"/> from an XML element.
        /// </summary>
        /// <param name="xmlElement">XmlElement.</param>
        /// <param name="defaultPrefix">Default prefix to use. Should usually be ``.</param>
        /// <param name="nsmgr">XmlNamespaceManager.</param>
        internal ChangeAvailabilityRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            EvseId = xmlElement.GetInt32FromElement("evseId", defaultPrefix, nsmgr);
            // Both children are looked up with defaultPrefix, so the two elements are resolved
            // against the same namespace prefix.
            OperationalStatus = xmlElement.GetOperationalStatusFromElement("operationalStatus", defaultPrefix, nsmgr);
        }

        #region IGraphSerializable

        /// <summary>
        /// Serialize to JSON.
        /// </summary>
        /// <param name="writer">Utf8JsonWriter.</param>
        public void ToJson(Utf8JsonWriter writer)
        {
            writer.WriteInt32("evseId", EvseId);
            // The status is written as its enum name string, matching the string-enum read used by
            // the JSON constructor.
            writer.WriteStringEnum("operationalStatus", OperationalStatus);
        }

        /// <summary>
        /// Serialize to XML.
        /// </summary>
        /// <param name="writer">XmlWriter.</param>
        public async ValueTask ToXmlAsync( System.Xml.XmlWriter writer)
        {
            // Write element with inner object for default namespace and not prefixed.
            await writer.WriteStartElementAsync(null, "ChangeAvailabilityRequest",
                 "urn:ieee:std:2030.5:ns")
                .ConfigureAwait(false);

            // Attributes must be written before any child element, because an XmlWriter can only
            // add attributes while the start tag is still open.
            await WriteXmlAttributesAsync(writer)
                .ConfigureAwait(false);

            // Children are written after the start tag and before the end element, so they nest
            // inside ChangeAvailabilityRequest in the order evseId, then operationalStatus.
            await WriteXmlElementsAsync(writer)
                .ConfigureAwait(false);

            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Write xml attributes for the object.
        /// </summary>
        /// <param name="writer">XmlWriter instance.</param>
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            // This type has no XML attributes; the method still exists so the shared
            // attribute-then-element write sequence applies to it.
            return ValueTask.CompletedTask;
        }

        /// <summary>
        /// Write xml elements for the object.
        /// </summary>
        /// <param name="writer">XmlWriter instance.</param>
        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            // A null prefix and namespace are passed, so each child element takes the default
            // namespace from the enclosing start element.
            await writer.WriteInt32ToElementAsync("evseId", null, null, EvseId)
                .ConfigureAwait(false);
            await writer.WriteStringEnumToElementAsync("operationalStatus", null, null, OperationalStatus)
                .ConfigureAwait(false);
        }

        #endregion IGraphSerializable

        /// <summary>
        /// EVSE Identifier. This contains a value of the EVSEID element of section 4.7 of [CP16].
        /// </summary>
        ///
        [JsonPropertyName("evseId")]
        [XmlElement("evseId")]
        public int EvseId { get; init; }

        /// <summary>
        /// OperationalStatus
        /// </summary>
        ///
        [JsonPropertyName("operationalStatus")]
        [XmlElement("operationalStatus")]
        public OperationalStatus OperationalStatus { get; init; }

        #region Equality, ToString

        /// <inheritdoc/>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("ChangeAvailabilityRequest");
            sb.Append(" { ");
            // PrintMembers always returns true here, so the closing brace is always preceded by a
            // space, giving for example "ChangeAvailabilityRequest { EvseId = 1, OperationalStatus
            // = ... }".
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

        private bool PrintMembers(StringBuilder builder)
        {
           // PrintMembers runs inside ToString, so this throws InsufficientExecutionStackException
           // on a deep stack rather than letting the process fail with a stack overflow.
           RuntimeHelpers.EnsureSufficientExecutionStack();
           builder.Append("EvseId = ");
           builder.Append((EvseId).ToString());
           builder.Append(", OperationalStatus = ");
           builder.Append((OperationalStatus).ToString());
           return true;
        }

        #endregion Equality, ToString
    }
}
