/*
 * Device is a graph edge that adds an effective start date and an optional end date to the members
 * it inherits from EdgeOut. An instance comes from the public constructor, from a JSON element or
 * from an XML element, and the two parse constructors fill the base members before reading the
 * dates. ToJson and the XML writers use the same order: base members first, then effectiveEndDate,
 * then effectiveStartDate. ToString, PrintMembers, GetHashCode and Equals each extend the base
 * result with the same two dates, so equal instances also hash equally.
 */
using System.Text;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Sites.Edges
{
    /// <summary>
    /// Draft specification of a Torrinix Device.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "Device")]
    public sealed record Device
        : EdgeOut
        , IDevice
    {
        /// <summary>
        /// Record equality compares EqualityContract values, so a Device equals only another object
        /// whose contract is also typeof(Device).
        /// </summary>
        protected override Type EqualityContract => typeof(Device);

        public Device(
            DateTimeOffset effectiveStartDate,
            Guid id,
            string relatedPartitionKey,
            Guid sinkId,
            Guid vertexId,
            DateTimeOffset? effectiveEndDate = default)
            : base(id, relatedPartitionKey, sinkId, vertexId)
        {
            // The end date defaults to null, so callers can leave it out, while the start date
            // must always be supplied.
            this.EffectiveEndDate = effectiveEndDate;
            this.EffectiveStartDate = effectiveStartDate;
        }
        /// <summary>
        /// Initializes a new instance using json
        /// </summary>
        /// <param name="json"></param>
        internal Device(System.Text.Json.JsonElement json)
            : base(json)
        {
            // The end date goes through the TryGet helper and the start date through the plain Get
            // helper, matching the nullable end and non-nullable start properties.
            EffectiveEndDate = json.TryGetDateTimeOffset("effectiveEndDate");
            EffectiveStartDate = json.GetDateTimeOffset("effectiveStartDate");
        }

        /// <summary>
        /// Initializes a new instance using xml serialization
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="defaultPrefix"></param>
        /// <param name="nsmgr"></param>
        internal Device(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
            : base(xmlElement, defaultPrefix, nsmgr)
        {
            // XML parsing follows the JSON constructor: it uses the same element names and the
            // same TryGet and Get split, and passes the prefix and namespace manager on for
            // lookup.
            EffectiveEndDate = xmlElement.TryGetDateTimeOffsetFromElement("effectiveEndDate", defaultPrefix, nsmgr);
            EffectiveStartDate = xmlElement.GetDateTimeOffsetFromElement("effectiveStartDate", defaultPrefix, nsmgr);
        }

        #region Serialization

        /// <inheritdoc/>
        public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
        {
            // Base members are written first, so the two dates always come after the inherited
            // properties in the output.
            base.ToJson(writer);
            // The SafeWrite variant is used because EffectiveEndDate is nullable, while the start
            // date uses the plain writer.
            writer.SafeWriteDateTimeOffset("effectiveEndDate", EffectiveEndDate);
            writer.WriteDateTimeOffset("effectiveStartDate", EffectiveStartDate);
        }

        /// <inheritdoc/>
        public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
        {
            // The element is named Device in the 2030.5 namespace with no prefix, and attributes
            // are written before child elements because an XmlWriter accepts attributes only
            // before any element content.
            await writer.WriteStartElementAsync(null, "Device", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <inheritdoc />
        public override async System.Threading.Tasks.ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
        {
            await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            // Both date calls pass default for prefix and namespace, and the nullable end date
            // again goes through the SafeWrite variant.
            await writer.SafeWriteDateTimeOffsetToElementAsync("effectiveEndDate", default, default, EffectiveEndDate).ConfigureAwait(false);
            await writer.WriteDateTimeOffsetToElementAsync("effectiveStartDate", default, default, EffectiveStartDate).ConfigureAwait(false);
        }

        #endregion

        /// <summary>
        /// Gets the date and time this Site resource was unregistered.
        /// </summary>
        [JsonPropertyName("effectiveEndDate")]
        [XmlElement("effectiveEndDate")]
        public DateTimeOffset? EffectiveEndDate { get; init; }

        /// <summary>
        /// Gets the date and time this Site resource was registered.
        /// </summary>
        [JsonPropertyName("effectiveStartDate")]
        [XmlElement("effectiveStartDate")]
        public DateTimeOffset EffectiveStartDate { get; init; }
        /// <summary>
        /// Actors/Sites/Device
        /// </summary>
        [JsonPropertyName("r")]
        [XmlElement("r")]
        public override string Relationship => "Actors/Sites/Device";

        #region Object Implementation

        /// <inheritdoc/>
        public override string ToString()
        {
            // The output has the form "Device { base members, EffectiveEndDate = ...,
            // EffectiveStartDate = ... }".
            var builder = new StringBuilder();
            builder.Append("Device");
            builder.Append(" { ");
            if (this.PrintMembers(builder))
            {
                // PrintMembers here always returns true, so the space before the closing brace is
                // always added.
                builder.Append(' ');
            }
            builder.Append('}');

            return builder.ToString();
        }

        /// <inheritdoc/>
        protected override bool PrintMembers(StringBuilder builder)
        {
            // The separator is added only when the base printed something, which avoids a leading
            // ", " when the base prints no members.
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append("EffectiveEndDate = ");
            // A null EffectiveEndDate prints as an empty string, because Nullable ToString returns
            // "" when there is no value.
            builder.Append(this.EffectiveEndDate.ToString());
            builder.Append(", EffectiveStartDate = ");
            builder.Append(this.EffectiveStartDate.ToString());
            return true;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // The base hash is folded with each date using the multiplier -1521134295. For
            // example, if h is the base hash, the result is (h*m + hash(end))*m + hash(start),
            // with wrapping integer arithmetic.
            return (base.GetHashCode() * -1521134295 + EqualityComparer<DateTimeOffset?>.Default.GetHashCode(EffectiveEndDate)) * -1521134295 + EqualityComparer<DateTimeOffset>.Default.GetHashCode(EffectiveStartDate);
        }

        /// <inheritdoc/>
        public bool Equals(Device? other)
        {
            // The date comparisons run only after base.Equals succeeds. DateTimeOffset equality
            // compares UTC instants, so the same moment written with different offsets counts as
            // equal.
            return ReferenceEquals(this, other) || base.Equals(other) && EffectiveEndDate == other.EffectiveEndDate && EffectiveStartDate == other.EffectiveStartDate;
        }
        #endregion
    }
}
