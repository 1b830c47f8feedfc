/*
 * Defines two graph edges for the weather station: SelmelixDevice, an outgoing EdgeOut, and
 * WeatherProvider, an incoming EdgeIn. Each fixes its own relationship path, XML element name and
 * equality contract, and passes construction, JSON output, printing, hashing and field comparison
 * to its base. Static extension classes build edges from JsonElement or XmlElement input. For a
 * named property or an array they pass the type's single-item reader as the factory to shared
 * helpers. The XML readers fall back to prefix "ns" and a namespace manager that binds "ns" to
 * urn:ieee:std:2030.5:ns when the caller supplies neither.
 */
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Torrinix.Actors.Weather.WeatherStation.Edges
{
    #region SelmelixDevice EdgeOut

    /// <summary>
    /// XmlType declares the same name and namespace that ToXmlAsync writes by hand, so changing one
    /// without the other makes the declared and written forms disagree.
    /// </summary>
    [XmlType(TypeName = "SelmelixDevice", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record SelmelixDevice : EdgeOut, ISelmelixDevice
    {
        /// <summary>
        /// Pinning EqualityContract to this type means a SelmelixDevice never compares equal to
        /// another edge type that has the same base fields.
        /// </summary>
        protected override System.Type EqualityContract => typeof(SelmelixDevice);

        /// <summary>
        /// All four values go unchanged to EdgeOut; this type adds no stored fields of its own.
        /// </summary>
        public SelmelixDevice(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId)
            : base(id, relatedPartitionKey, sinkId, vertexId) { }

        /// <summary>
        /// Reached through SelmelixDeviceJsonSerializer.GetSelmelixDevice, and the base constructor
        /// does all reading from the element.
        /// </summary>
        internal SelmelixDevice(JsonElement json)
            : base(json) { }

        /// <summary>
        /// The SelmelixDeviceXmlSerializer methods resolve both optional arguments before calling
        /// here, so from them defaultPrefix and nsmgr arrive non-null even though the signature
        /// allows null.
        /// </summary>
        internal SelmelixDevice(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager? nsmgr)
            : base(xmlElement, defaultPrefix, nsmgr) { }

        /// <summary>
        /// Adds nothing to the base JSON output, because the record has no fields beyond its
        /// base's.
        /// </summary>
        public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The element name comes from nameof, so renaming the record renames the XML element;
            // with a null prefix the XmlWriter chooses or declares the prefix for the namespace
            // itself.
            await writer.WriteStartElementAsync(null, nameof(SelmelixDevice), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes must be written before child elements, because an XmlWriter cannot add
            // attributes to an element once its content has started.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            // Closes the element opened above, keeping start and end paired even when the base
            // writes nothing.
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }


        /// <summary>
        /// A fixed value shared by every instance, serialized under "r" in both JSON and XML. It is
        /// the only data that tells this edge type apart in serialized form.
        /// </summary>
        [JsonPropertyName("r"), XmlElement("r")]
        public override string Relationship => "Actors/Weather/WeatherStation/SelmelixDevice";

        public override string ToString()
        {
            // Builds the usual record text form by hand. An edge whose base prints "A = 1" becomes
            // "SelmelixDevice { A = 1 }".
            var sb = new StringBuilder();
            sb.Append(nameof(SelmelixDevice));
            sb.Append(" { ");
            // The extra space is added only when PrintMembers wrote something, so an edge with no
            // fields prints as "SelmelixDevice { }".
            if (PrintMembers(sb)) sb.Append(' ');
            sb.Append('}');
            return sb.ToString();
        }

        /// <summary>
        /// Returns whatever the base reports, so the space in ToString depends only on base
        /// members.
        /// </summary>
        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        /// <summary>
        /// The hash is the base's alone; any field added here must join both this and Equals so
        /// that equal edges keep equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// The same instance returns true without the base comparison; in every other case the
        /// base's answer stands.
        /// </summary>
        public bool Equals(SelmelixDevice? other)
        {
            return ReferenceEquals(this, other) || base.Equals(other);
        }


        /// <summary>
        /// Records use this copy constructor for with-expressions; it copies only what the base
        /// copies.
        /// </summary>
        private SelmelixDevice(SelmelixDevice original) : base(original) { }
    }

    /// <summary>
    /// Each reader either builds a SelmelixDevice straight from an element or passes
    /// GetSelmelixDevice as the per-item factory to the Torrinix.Text.Json helpers.
    /// </summary>
    public static class SelmelixDeviceJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDevice GetSelmelixDevice(this JsonElement element) => new SelmelixDevice(element);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDevice GetSelmelixDevice(this JsonElement element, string propertyName)
            => element.GetObject(propertyName, GetSelmelixDevice);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDevice? TryGetSelmelixDevice(this JsonElement element, string propertyName)
            => element.TryGetObject(propertyName, GetSelmelixDevice);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixDevice> GetSelmelixDeviceArray(this JsonElement element) => element.GetObjectArray(GetSelmelixDevice);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixDevice> GetSelmelixDeviceArray(this JsonElement element, string propertyName)
            => element.GetObjectArray(propertyName, GetSelmelixDevice);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixDevice>? TryGetSelmelixDeviceArray(this JsonElement element, string propertyName)
            => element.TryGetObjectArray(propertyName, GetSelmelixDevice);
    }

    /// <summary>
    /// Each method fills in prefix "ns" and a manager made by DefaultNamespaceManager for the
    /// element, so callers may omit both.
    /// </summary>
    public static class SelmelixDeviceXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDevice GetSelmelixDeviceFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => new SelmelixDevice(xmlElement, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDevice GetSelmelixDeviceFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement<SelmelixDevice>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetSelmelixDeviceFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDevice? TryGetSelmelixDeviceFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement<SelmelixDevice>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetSelmelixDeviceFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixDevice> GetSelmelixDeviceArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
           => xmlElement.GetObjectArrayFromElement<SelmelixDevice>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetSelmelixDeviceFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixDevice>? TryGetSelmelixDeviceArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
           => xmlElement.TryGetObjectArrayFromElement<SelmelixDevice>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetSelmelixDeviceFromElement);
    }

    #endregion SelmelixDevice EdgeOut


    #region WeatherProvider EdgeIn
    /// <summary>
    /// Incoming edge from a weather provider into the station. It mirrors SelmelixDevice apart from
    /// its direction, element name and relationship path.
    /// </summary>
    [XmlType(TypeName = "WeatherProvider", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record WeatherProvider : EdgeIn, IWeatherProvider
    {
        /// <summary>
        /// Keeps WeatherProvider edges from comparing equal to SelmelixDevice edges even when their
        /// ids, keys and vertices are the same.
        /// </summary>
        protected override System.Type EqualityContract => typeof(WeatherProvider);

        /// <summary>
        /// All four values go unchanged to EdgeIn.
        /// </summary>
        public WeatherProvider(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId)
            : base(id, relatedPartitionKey, sinkId, vertexId) { }

        /// <summary>
        /// Reached through WeatherProviderJsonSerializer.GetWeatherProvider; the base reads the
        /// element.
        /// </summary>
        internal WeatherProvider(JsonElement json)
            : base(json) { }

        internal WeatherProvider(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager? nsmgr)
            : base(xmlElement, defaultPrefix, nsmgr) { }

        public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // Uses the same namespace as SelmelixDevice, so the element name alone tells the two
            // edge kinds apart in XML.
            await writer.WriteStartElementAsync(null, nameof(WeatherProvider), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes before elements, as in SelmelixDevice.ToXmlAsync.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }


        /// <summary>
        /// Differs from SelmelixDevice only in its last path segment.
        /// </summary>
        [JsonPropertyName("r"), XmlElement("r")]
        public override string Relationship => "Actors/Weather/WeatherStation/WeatherProvider";

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append(nameof(WeatherProvider));
            sb.Append(" { ");
            if (PrintMembers(sb)) sb.Append(' ');
            sb.Append('}');
            return sb.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode()
        {
            // As with SelmelixDevice, any field added here must join both the hash and Equals.
            return base.GetHashCode();
        }

        /// <summary>
        /// The same instance short-circuits to true; otherwise the base comparison decides.
        /// </summary>
        public bool Equals(WeatherProvider? other)
        {
            return ReferenceEquals(this, other) || base.Equals(other);
        }


        /// <summary>
        /// Used by with-expressions; copies only base state.
        /// </summary>
        private WeatherProvider(WeatherProvider original) : base(original) { }
    }

    /// <summary>
    /// Matches SelmelixDeviceJsonSerializer, with GetWeatherProvider as the per-item factory.
    /// </summary>
    public static class WeatherProviderJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static WeatherProvider GetWeatherProvider(this JsonElement element) => new WeatherProvider(element);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static WeatherProvider GetWeatherProvider(this JsonElement element, string propertyName)
            => element.GetObject(propertyName, GetWeatherProvider);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static WeatherProvider? TryGetWeatherProvider(this JsonElement element, string propertyName)
            => element.TryGetObject(propertyName, GetWeatherProvider);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<WeatherProvider> GetWeatherProviderArray(this JsonElement element) => element.GetObjectArray(GetWeatherProvider);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<WeatherProvider> GetWeatherProviderArray(this JsonElement element, string propertyName)
            => element.GetObjectArray(propertyName, GetWeatherProvider);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<WeatherProvider>? TryGetWeatherProviderArray(this JsonElement element, string propertyName)
            => element.TryGetObjectArray(propertyName, GetWeatherProvider);
    }
    #endregion WeatherProvider EdgeIn
}
