/*
 * Holds a device identifier and an optional list of mirror usage point configurations, and
 * converts them to and from JSON and XML. Values come from the public constructor, a JSON element
 * or an XML element. A list given directly becomes an immutable array, while a parsed list is read
 * with Try-style lookups whose nullable result is stored as is. Writing uses the names deviceId
 * and mirrorUsagePoints in both formats, and XML output is split into start element, attributes
 * (none) and child elements. Equality and hashing look at the identifier and the list items, not
 * at the list reference.
 */
using Torrinix.Text.Json;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.CSIP.Requests
{
    /// <summary>
    /// A request to update the mirror usage point configuration of a device.
    /// </summary>
    [XmlType("UpdateDeviceConfigurationRequest", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record UpdateDeviceConfigurationRequest : IUpdateDeviceConfigurationRequest
    {
        public UpdateDeviceConfigurationRequest(Guid deviceId,
                                                IEnumerable<IMirrorUsagePointConfiguration>? mirrorUsagePoints = default)
        {
            DeviceId = deviceId;
            // ToImmutableArray copies the caller's sequence, so later changes to that collection
            // do not reach this record; a null argument leaves the list null.
            MirrorUsagePoints = mirrorUsagePoints?.ToImmutableArray();
        }

        /// <inheritdoc />
        internal UpdateDeviceConfigurationRequest(JsonElement json)
        {
            // Unlike the list below, the identifier is read with a plain Get lookup rather than a
            // Try lookup.
            DeviceId = json.GetGuid("deviceId");

            MirrorUsagePoints = json.TryGetMirrorUsagePointConfigurationArray("mirrorUsagePoints");
        }

        /// <inheritdoc />
        internal UpdateDeviceConfigurationRequest(XmlElement xmlElement,
                                                  string defaultPrefix,
                                                  XmlNamespaceManager nsmgr)
        {
            DeviceId = xmlElement.GetGuidFromElement("deviceId", defaultPrefix, nsmgr);

            // The mirror usage point list is looked up with the supplied prefix.
            MirrorUsagePoints = xmlElement.TryGetMirrorUsagePointConfigurationArrayFromElement("mirrorUsagePoints", defaultPrefix, nsmgr);
        }

        /// <inheritdoc />
        public void ToJson(Utf8JsonWriter writer)
        {
            writer.WriteGuid("deviceId", DeviceId);
            writer.SafeWriteObjectArray("mirrorUsagePoints", MirrorUsagePoints);
        }

        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The root element uses the same 2030.5 namespace as the XmlType attribute, so the XML
            // reader with its default namespace manager can read it back.
            await writer.WriteStartElementAsync(null, "UpdateDeviceConfigurationRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// No attributes are written, because both fields go out as child elements in
        /// WriteXmlElementsAsync.
        /// </summary>
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            return ValueTask.CompletedTask;
        }

        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await writer.WriteGuidToElementAsync("deviceId", null, null, DeviceId).ConfigureAwait(false);
            await writer.SafeWriteObjectArrayToElementAsync("mirrorUsagePoints", null, null, MirrorUsagePoints).ConfigureAwait(false);
        }

        [JsonPropertyName("deviceId")]
        [XmlElement("deviceId")]
        public Guid DeviceId { get; init; }

        [JsonPropertyName("mirrorUsagePoints")]
        [XmlElement("mirrorUsagePoints")]
        public IReadOnlyList<IMirrorUsagePointConfiguration>? MirrorUsagePoints { get; init; }

        public bool Equals(UpdateDeviceConfigurationRequest? other)
        {
            if(other is not null)
            {
                var _other = other;

                // AreSequenceEqual compares the lists item by item, so two requests built from
                // separate lists with matching items are equal, where default record equality
                // would compare the list objects.
                return (DeviceId) == (_other.DeviceId) &&
                       (MirrorUsagePoints).AreSequenceEqual(_other.MirrorUsagePoints);
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Both parts follow what Equals compares, so equal requests give equal hashes; the
            // addition wraps on overflow in the default unchecked context.
            return (DeviceId).GetHashCode() +
                   MirrorUsagePoints.GetSequentalHashCode();
        }

        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append("UpdateDeviceConfigurationRequest");
            stringBuilder.Append(" { ");

            if(PrintMembers(stringBuilder))
                stringBuilder.Append(' ');

            stringBuilder.Append('}');

            return stringBuilder.ToString();
        }

        private bool PrintMembers(StringBuilder builder)
        {
            // Throws InsufficientExecutionStackException rather than overflowing the stack if
            // printing nested objects recurses too deep.
            RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append(nameof(DeviceId));
            builder.Append(" = ");
            builder.Append(DeviceId.ToString());

            builder.Append(", ");
            builder.Append(nameof(MirrorUsagePoints));
            builder.Append(" = ");
            // The list is appended as an object, so its own ToString decides what appears, and a
            // null list appends nothing.
            builder.Append(MirrorUsagePoints);

            // Always true because both members were written, so ToString puts a space before the
            // closing brace.
            return true;
        }

        /// <summary>
        /// Copy constructor for with-expressions; it copies the list reference, so the copy and the
        /// original share one list instance.
        /// </summary>
        private UpdateDeviceConfigurationRequest(UpdateDeviceConfigurationRequest original)
        {
            DeviceId = original.DeviceId;
            MirrorUsagePoints = original.MirrorUsagePoints;
        }
    }
}
