using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Torrinix.Graph;
using System.Xml;
using Torrinix.Text.Json;
using System.Xml.Serialization;

namespace Torrinix.Actors.CSIP
{
    /// <summary>
    /// Describes a request for MirrorUsagePoint creation
    /// </summary>
    [XmlTypeAttribute("MirrorUsagePointConfiguration", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record MirrorUsagePointConfiguration : IMirrorUsagePointConfiguration
    {
        /// <summary>
        /// Ultra-fast constructor for use by MirrorUsagePointConfigurationJsonSerializer. The JSON was already validated so just stuff the validated values.
        /// </summary>
        /// <param name="json"></param>
        internal MirrorUsagePointConfiguration(JsonElement json)
        {
            // Description and meterReadingMRID are read as required. Location uses the Try variant
            // and may be null.
            Description = json.GetString("description");
            Location = json.TryGetString("location");
            MeterReadingMRID = json.GetString("meterReadingMRID");
        }

        /// <summary>
        /// Ultra-fast constructor for use by MirrorUsagePointConfigurationXmlSerializer. The XML was already validated so just stuff the validated values.
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="defaultPrefix"></param>
        /// <param name="nsmgr"></param>
        internal MirrorUsagePointConfiguration(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // All three members are looked up with the same prefix and namespace manager that the
            // caller resolved.
            Description = xmlElement.GetStringFromElement("description", defaultPrefix, nsmgr);
            Location = xmlElement.TryGetStringFromElement("location", defaultPrefix, nsmgr);
            MeterReadingMRID = xmlElement.GetStringFromElement("meterReadingMRID", defaultPrefix, nsmgr);
        }

        /// <summary>
        /// Constructor for MirrorUsagePointConfiguration for serializing to JSON.
        /// </summary>
        public MirrorUsagePointConfiguration(string description, string meterReadingMRID, string? location = null)
        {
            // Arguments are stored as given. A null location means the member is omitted when
            // writing.
            Description = description;
            Location = location;
            MeterReadingMRID = meterReadingMRID;
        }

        /// <summary>
        /// Method for serializing this instance to a JSON stream.
        /// </summary>
        /// <param name="writer"></param>
        public void ToJson(Utf8JsonWriter writer)
        {
            // The JSON member order matches the XML element order below.
            writer.WriteString("description", Description);
            // The Safe writer is used because Location is nullable.
            writer.SafeWriteString("location", Location);
            writer.WriteString("meterReadingMRID", MeterReadingMRID);
        }

        /// <summary>
        /// Method for serializing this instance to an XML stream.
        /// </summary>
        /// <param name="writer"></param>
        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // Attributes are written before child elements, as XmlWriter requires, so these calls
            // keep this order.
            await writer.WriteStartElementAsync(null, "MirrorUsagePointConfiguration", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// This method writes the XML attributes of MirrorUsagePointConfiguration. There are no XML attributes to write.
        /// </summary>
        /// <param name="writer"></param>
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            return ValueTask.CompletedTask;
        }

        /// <summary>
        /// This method writes the XML elements of MirrorUsagePointConfiguration.
        /// </summary>
        /// <param name="writer"></param>
        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            // Child elements carry no explicit namespace and inherit the enclosing element's
            // namespace.
            await writer.WriteStringToElementAsync("description", null, null, Description).ConfigureAwait(false);
            // Location is written through the Safe variant because it can be null.
            await writer.SafeWriteStringToElementAsync("location", null, null, Location).ConfigureAwait(false);
            await writer.WriteStringToElementAsync("meterReadingMRID", null, null, MeterReadingMRID).ConfigureAwait(false);
        }

        /// <summary>
        /// Description of the MUP, should be set to the reply URI
        /// </summary>

        [System.Text.Json.Serialization.JsonPropertyName("description")]
        [XmlElement("description")]
        public string Description { get; init; }

        /// <summary>
        /// Commissioning tags for this device. Should be set to "CSIP"
        /// </summary>

        [System.Text.Json.Serialization.JsonPropertyName("location")]
        [XmlElement("location")]
        public string? Location { get; init; }

        /// <summary>
        /// MeterReading MRID for uploading metering data. See CSIP spec.
        /// </summary>

        [System.Text.Json.Serialization.JsonPropertyName("meterReadingMRID")]
        [XmlElement("meterReadingMRID")]
        public string MeterReadingMRID { get; init; }

        /// <summary>
        /// Returns the readable string representing the contents for this instance of MirrorUsagePointConfiguration.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("MirrorUsagePointConfiguration");
            sb.Append(" { ");
            // PrintMembers always returns true, so the output always ends with " }". An example is
            // "MirrorUsagePointConfiguration { Description = d, Location = , MeterReadingMRID = m
            // }" when Location is null.
            if (PrintMembers(sb))
                sb.Append(' ');
            sb.Append('}');
            return sb.ToString();
        }

        private bool PrintMembers(StringBuilder builder)
        {
            // Guards against stack exhaustion on deep nesting by throwing
            // InsufficientExecutionStackException.
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();

            builder.Append("Description = ");
            builder.Append(Description);
            builder.Append(", Location = ");
            // A null Location appends nothing, leaving "Location = " followed directly by the next
            // separator.
            builder.Append(Location);
            builder.Append(", MeterReadingMRID = ");
            builder.Append(MeterReadingMRID);
            return true;
        }

        public override int GetHashCode()
        {
            // This mirrors the compiler's record hash. It folds EqualityContract and then each
            // field, multiplying by -1521134295 before adding the next. The "!" only silences the
            // nullable warning: the default comparer hashes a null string to 0. The field order
            // here must match Equals.
            return ((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 +
EqualityComparer<string>.Default.GetHashCode(Description)) * -1521134295 +
EqualityComparer<string?>.Default.GetHashCode(Location!)) * -1521134295 +
EqualityComparer<string>.Default.GetHashCode(MeterReadingMRID);
        }

        /// <summary>
        /// The ReferenceEquals check returns early for the same instance. String comparison is the
        /// default ordinal comparison, which is case-sensitive.
        /// </summary>
        public bool Equals(MirrorUsagePointConfiguration? other)
        {
            return ReferenceEquals(this, other) ||
               (other is not null && 
                EqualityContract == other.EqualityContract && 
                EqualityComparer<string>.Default.Equals(Description, other.Description) &&
EqualityComparer<string?>.Default.Equals(Location, other.Location) &&
EqualityComparer<string>.Default.Equals(MeterReadingMRID, other.MeterReadingMRID));
        }

        /// <summary>
        /// This copy constructor backs "with" expressions. All three members are strings, which are
        /// immutable, so a shallow copy is a full copy.
        /// </summary>
        private MirrorUsagePointConfiguration(MirrorUsagePointConfiguration original)
        {
            Description = original.Description;
            Location = original.Location;
            MeterReadingMRID = original.MeterReadingMRID;
        }
    }

    public static class MirrorUsagePointConfigurationJsonSerializer
    {
        /// <summary>
        /// Extension method for parsing MirrorUsagePointConfiguration from a JsonElement.
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static MirrorUsagePointConfiguration GetMirrorUsagePointConfiguration(this JsonElement element)
        {
            // The element is assumed to have been validated. Missing required members surface from
            // the getters in the constructor.
            return new MirrorUsagePointConfiguration(element);
        }

        /// <summary>
        /// Extension method for parsing MirrorUsagePointConfiguration from a JsonElement object's property with name propertyName.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static MirrorUsagePointConfiguration GetMirrorUsagePointConfiguration(this JsonElement element, string propertyName)
        {
            // GetObject is the required-member variant. TryGetObject returns null when the member
            // is absent.
            return element.GetObject(propertyName, GetMirrorUsagePointConfiguration);
        }

        /// <summary>
        /// Extension method for parsing MirrorUsagePointConfiguration from a JsonElement object's property with name propertyName.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static MirrorUsagePointConfiguration? TryGetMirrorUsagePointConfiguration(this JsonElement element, string propertyName)
        {
            return element.TryGetObject(propertyName, GetMirrorUsagePointConfiguration);
        }

        /// <summary>
        /// Extension method for parsing an array of MirrorUsagePointConfiguration from a JsonElement array.
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<MirrorUsagePointConfiguration> GetMirrorUsagePointConfigurationArray(this JsonElement element)
        {
            // Each array item is parsed with the single-element overload, so all items follow the
            // same required and optional rules.
            return element.GetObjectArray(GetMirrorUsagePointConfiguration);
        }

        /// <summary>
        /// Extension method for parsing MirrorUsagePointConfiguration array from a JsonElement object's property with name propertyName.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<MirrorUsagePointConfiguration> GetMirrorUsagePointConfigurationArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray(propertyName, GetMirrorUsagePointConfiguration);
        }

        /// <summary>
        /// Extension method for parsing MirrorUsagePointConfiguration array from a JsonElement object's property with name propertyName.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<MirrorUsagePointConfiguration>? TryGetMirrorUsagePointConfigurationArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray(propertyName, GetMirrorUsagePointConfiguration);
        }
    }
}
