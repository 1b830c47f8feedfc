/*
 * Models a data-transfer response that carries an optional control status alongside the status
 * handled by DataTransferResponse, and converts it to and from JSON and XML in the IEEE 2030.5
 * namespace. Each format builds on the base. Reading and writing handle the base part first, then
 * the "data" member, so the base fields always come before it in the output. Equality, hashing,
 * printing and copying are written by hand in the shape a record would generate, and each one
 * chains to the base before adding ControlStatus. The two static classes are extension-method
 * entry points that turn a JsonElement or XmlElement into instances. The XML ones fill in the "ns"
 * prefix and a matching namespace manager when the caller passes none.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Text.Json.Serialization;
using Torrinix.Actors.Devices.Selmelix.Controls;
using System;
using Torrinix.Text.Json;
using System.Text.Json;
using System.Xml;
using System.Text;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP {
    [XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ControlStatusResponse")]
    public sealed record ControlStatusResponse : DataTransferResponse, IControlStatusResponse, IDataTransferResponse, IGraphSerializable, IXmlSerialize, IJsonSerialize, IEquatable<ControlStatusResponse> {
        /// <summary>
        /// Backing field for ControlStatus, assigned only during construction or initialization, so
        /// it does not change afterwards.
        /// </summary>
        private readonly IControlStatus _controlStatus;

        /// <summary>
        /// Because the type is sealed, every instance reports this same contract, so equality
        /// between two instances rests on their fields alone.
        /// </summary>
        protected override Type EqualityContract => typeof(ControlStatusResponse);

        /// <summary>
        /// controlStatus defaults to null, so a response can be built from a status alone. Equals
        /// and GetHashCode then treat the null like any value: two nulls are equal and a null
        /// hashes to 0.
        /// </summary>
        public ControlStatusResponse(DataTransferStatus status, IControlStatus controlStatus = default)
            : base(status) {
            ControlStatus = controlStatus;
        }

        internal ControlStatusResponse(JsonElement json)
            : base(json) {
            // Runs after the base constructor has read the common fields from the same element,
            // and uses the TryGet reader, matching the optional constructor parameter.
            ControlStatus = json.TryGetControlStatus("data");
        }

        internal ControlStatusResponse(XmlElement xmlElement,  string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(xmlElement, defaultPrefix, nsmgr) {
            // The "data" element is looked up with the caller's prefix, because it is written in
            // this type's default namespace.
            ControlStatus = xmlElement.TryGetControlStatusFromElement("data", defaultPrefix: defaultPrefix, nsmgr: nsmgr);
        }

        public override void ToJson(Utf8JsonWriter writer) {
            base.ToJson(writer);
            // Written after the base fields, so "data" is the last member emitted for this
            // response.
            writer.SafeWriteObject("data", ControlStatus);
        }
        /// <summary>
        /// Wraps attributes and child elements in a ControlStatusResponse element in the 2030.5
        /// namespace, with a null prefix so the writer resolves the prefix for that namespace
        /// itself.
        /// </summary>
        public override async ValueTask ToXmlAsync(XmlWriter writer) {
            await writer
                .WriteStartElementAsync(prefix: null, localName: nameof(ControlStatusResponse), ns: "urn:ieee:std:2030.5:ns")
                .ConfigureAwait(continueOnCapturedContext: false);
            // Attributes must go out before any child element, because XmlWriter accepts
            // attributes only while the start tag is still open.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
            await writer.WriteEndElementAsync()
                .ConfigureAwait(continueOnCapturedContext: false);
        }

        public override async ValueTask WriteXmlElementsAsync(XmlWriter writer) {
            // Base elements first, then "data", mirroring the order used by ToJson.
            await base.WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
            await writer.SafeWriteObjectToElementAsync("data", default, default, ControlStatus)
                .ConfigureAwait(continueOnCapturedContext: false);
        }
        [JsonPropertyName("data")]
        [XmlElement(ElementName = "data")]
        public IControlStatus ControlStatus {
            get { return this._controlStatus; }
            init {
                this._controlStatus = value;
            }
        }
        public override string ToString() {
            var sb = new StringBuilder();
            sb.Append(nameof(ControlStatusResponse));
            sb.Append(" { ");
            // PrintMembers here always returns true, so a space always precedes the closing brace,
            // giving text such as ControlStatusResponse { …, ControlStatus = … }.
            if (this.PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }
        protected override bool PrintMembers(StringBuilder builder) {
            // The comma separator is added only when the base printed something, so no leading
            // comma appears when it printed nothing.
            if (base.PrintMembers(builder)) {
                builder.Append(", ");
            }
            builder.Append(nameof(ControlStatus));
            builder.Append(" = ");
            // StringBuilder appends nothing for a null object, so a missing control status prints
            // as "ControlStatus = " with no value.
            builder.Append(this.ControlStatus);
            return true;
        }
        public override int GetHashCode() {
            // Combines the base hash with the control-status hash. For example, a base hash of 1
            // and a null ControlStatus (hash 0) give -1521134295.
            return base.GetHashCode() * -1521134295 + EqualityComparer<IControlStatus>.Default.GetHashCode(_controlStatus);
        }
        public bool Equals(ControlStatusResponse other) {
            // Returns true at once for the same reference. Otherwise both the base fields and the
            // control status must match, the latter by the default equality of the status type.
            return ReferenceEquals(this, other) || base.Equals(other) && EqualityComparer<IControlStatus>.Default.Equals(_controlStatus, other._controlStatus);
        }
        /// <summary>
        /// Copy constructor used by with-expressions. It copies the reference, so the copy and the
        /// original share one control status object.
        /// </summary>
        private ControlStatusResponse(ControlStatusResponse original) : base(original) {
            _controlStatus = original._controlStatus;
        }
    } // end of sealed record ControlStatusResponse

    /// <summary>
    /// Extension methods that build instances from JSON. All of them route through the internal
    /// JsonElement constructor, either directly or as the per-object reader passed to the shared
    /// Get/TryGet helpers.
    /// </summary>
    public static class ControlStatusResponseJsonSerializer {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ControlStatusResponse GetControlStatusResponse(this System.Text.Json.JsonElement element) {
            return new ControlStatusResponse(element);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ControlStatusResponse GetControlStatusResponse(this System.Text.Json.JsonElement element, string propertyName) {
            return element.GetObject(propertyName, GetControlStatusResponse);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ControlStatusResponse TryGetControlStatusResponse(this System.Text.Json.JsonElement element, string propertyName) {
            return element.TryGetObject(propertyName, GetControlStatusResponse);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ControlStatusResponse> GetControlStatusResponseArray(this System.Text.Json.JsonElement element) {
            return element.GetObjectArray(GetControlStatusResponse);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ControlStatusResponse> GetControlStatusResponseArray(this System.Text.Json.JsonElement element, string propertyName) {
            return element.GetObjectArray(propertyName, GetControlStatusResponse);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ControlStatusResponse> TryGetControlStatusResponseArray(this System.Text.Json.JsonElement element, string propertyName) {
            return element.TryGetObjectArray(propertyName, GetControlStatusResponse);
        }
    } // end of static class ControlStatusResponseJsonSerializer

    /// <summary>
    /// XML counterparts. Each substitutes "ns" for a missing prefix and, for a missing manager,
    /// builds one that maps "ns" to the 2030.5 namespace, so the constructor always receives both.
    /// </summary>
    public static class ControlStatusResponseXmlSerializer {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ControlStatusResponse GetControlStatusResponseFromElement(this XmlElement xmlElement, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) {
            return new ControlStatusResponse(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ControlStatusResponse GetControlStatusResponseFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) {
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlStatusResponseFromElement);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ControlStatusResponse TryGetControlStatusResponseFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) {
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlStatusResponseFromElement);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ControlStatusResponse> GetControlStatusResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) {
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlStatusResponseFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ControlStatusResponse> TryGetControlStatusResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) {
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlStatusResponseFromElement);
        }

    } // end of static class ControlStatusResponseXmlSerializer

} // end of namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
