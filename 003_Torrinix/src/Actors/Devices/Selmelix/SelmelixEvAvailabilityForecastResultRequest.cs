/*
 * Immutable request carrying a list of EV availability forecast points plus a long timestamp,
 * readable from and writable to JSON and to XML in the urn:ieee:std:2030.5:ns namespace. Instances
 * come from the public constructor or from the internal JsonElement and XmlElement constructors,
 * which are reached through the two static serializer classes below. On the XML path, the
 * serializer class fills in the "ns" prefix and a namespace manager when the caller gives none,
 * and the constructor then reads both children with them. ToJson and WriteXmlElementsAsync write
 * forecast first, then timestamp. Equals and GetHashCode are redefined so that two requests match
 * on the timestamp and on their forecast sequences.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using  System.Text.Json.Serialization;


namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// The XmlType attribute ties the type name to the same namespace that ToXmlAsync writes, so
    /// attribute-driven XML handling and the hand-written writer agree on the element identity.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(SelmelixEvAvailabilityForecastResultRequest))]
    public sealed record SelmelixEvAvailabilityForecastResultRequest : ISelmelixEvAvailabilityForecastResultRequest
    {
        /// <summary>
        /// Reads the "forecast" array and the "timestamp" number from properties of the given JSON
        /// object. The property names match the JsonPropertyName attributes and ToJson.
        /// </summary>
        internal SelmelixEvAvailabilityForecastResultRequest(JsonElement json)
        {

            Forecast = json.GetEvAvailabilityForecastPointArray("forecast");

            Timestamp = json.GetInt64("timestamp");

        }

        /// <summary>
        /// defaultPrefix may be null here. Calls routed through the serializer class arrive with
        /// "ns" and a non-null manager already substituted.
        /// </summary>
        internal SelmelixEvAvailabilityForecastResultRequest(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager nsmgr)
        {

            // The forecast points and timestamp are both looked up with defaultPrefix, so the two
            // children are resolved under the same prefix rules within the same element.
            Forecast = xmlElement.GetEvAvailabilityForecastPointArrayFromElement("forecast", defaultPrefix, nsmgr);

            Timestamp = xmlElement.GetInt64FromElement("timestamp", defaultPrefix, nsmgr);

        }
        
        /// <summary>
        /// The public constructor accepts any sequence and snapshots it into an ImmutableArray.
        /// Later changes to the caller's collection do not reach the stored list.
        /// </summary>
        public SelmelixEvAvailabilityForecastResultRequest
               (IEnumerable<IEvAvailabilityForecastPoint> forecast, long timestamp)
        {
            Forecast = forecast.ToImmutableArray();
            Timestamp = timestamp;
        }
        
        private readonly IReadOnlyList<IEvAvailabilityForecastPoint> forecast;

        [JsonPropertyName("forecast")]
        [XmlElement("forecast")]
        public IReadOnlyList<IEvAvailabilityForecastPoint> Forecast
        {
            // The init accessor stores the list reference exactly as given, so setting Forecast
            // through an initializer or a with-expression skips the immutable copy made by the
            // public constructor.
            get => forecast;
            init => forecast = value;
        }
        

        private readonly long timestamp;

        [JsonPropertyName("timestamp")]
        [XmlElement("timestamp")]
        public long Timestamp
        {
            get => timestamp;
            init => timestamp = value;
        }
        

        /// <inheritdoc />
        public void ToJson(Utf8JsonWriter writer)
        {

            // Each forecast point is written through WriteObjectArray under "forecast", before
            // "timestamp", matching the order the JSON constructor reads.
            writer.WriteObjectArray("forecast", Forecast);

            writer.WriteInt64("timestamp", Timestamp);

        }

        /// <inheritdoc />
        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The element is written with no explicit prefix, in the 2030.5 namespace, under the
            // type's own name, so the writer chooses how the namespace is declared.
            await writer.WriteStartElementAsync(default, nameof(SelmelixEvAvailabilityForecastResultRequest), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes are written before any child element, because an XmlWriter accepts
            // attributes only directly after the start tag.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <inheritdoc />
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            // This type has no XML attributes, so it returns an already completed ValueTask
            // without touching the writer.
            return default;
        }

        /// <inheritdoc />
        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {

            // Null prefix and namespace are passed for the child elements, leaving their namespace
            // to the writer and the helper rather than repeating it here.
            await writer.WriteObjectArrayToElementAsync("forecast", null, null, Forecast).ConfigureAwait(false);

            await writer.WriteInt64ToElementAsync("timestamp", null, null, Timestamp).ConfigureAwait(false);

        }

        /// <summary>
        /// Declaring Equals on a record replaces its default member-wise comparison, so Forecast is
        /// compared element by element instead of by list reference.
        /// </summary>
        public bool Equals(SelmelixEvAvailabilityForecastResultRequest? other)
        {
            if (other is null)
            {
                return false;
            }

            // Timestamp is compared first through a one-item ValueTuple and the structural
            // comparer, which for a long reduces to value equality. For example, two requests
            // stamped 100 with equal forecast sequences are equal, while stamps 100 and 101 differ
            // regardless of their forecasts.
            return ((IStructuralEquatable)ValueTuple.Create(Timestamp)).Equals(ValueTuple.Create(other.Timestamp), StructuralComparisons.StructuralEqualityComparer)
                && EnumerableExtensions.AreSequenceEqual(Forecast, other.Forecast, null);
        }

        public override int GetHashCode()
        {
            // The hash adds the timestamp's hash to the forecast sequence hash, using the same two
            // members that Equals checks.
            return ((IStructuralEquatable)ValueTuple.Create(Timestamp)).GetHashCode(StructuralComparisons.StructuralEqualityComparer)
                + EnumerableExtensions.GetSequentalHashCode(Forecast);
        }
    }

    /// <summary>
    /// JSON entry points that wrap the internal constructor, either directly on an element or via
    /// the generic object and array helpers for a named property.
    /// </summary>
    public static class SelmelixEvAvailabilityForecastResultRequestJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixEvAvailabilityForecastResultRequest GetSelmelixEvAvailabilityForecastResultRequest(this JsonElement element)
        {
            return new SelmelixEvAvailabilityForecastResultRequest(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixEvAvailabilityForecastResultRequest GetSelmelixEvAvailabilityForecastResultRequest(this JsonElement element, string propertyName)
        {
            // Passing a static lambda to the helper lets it handle locating propertyName, then
            // build the request from the found element.
            return element.GetObject(propertyName, static(e) => e.GetSelmelixEvAvailabilityForecastResultRequest());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixEvAvailabilityForecastResultRequest? TryGetSelmelixEvAvailabilityForecastResultRequest(this JsonElement element, string propertyName)
        {
            // This is the nullable form of the named-property reader. Null handling is left to
            // TryGetObject.
            return element.TryGetObject(propertyName, static(e) => e.GetSelmelixEvAvailabilityForecastResultRequest());
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixEvAvailabilityForecastResultRequest> GetSelmelixEvAvailabilityForecastResultRequestArray(this JsonElement element)
        {
            // Reads the element itself as an array and builds one request per item.
            return element.GetObjectArray(static element => element.GetSelmelixEvAvailabilityForecastResultRequest());
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixEvAvailabilityForecastResultRequest> GetSelmelixEvAvailabilityForecastResultRequestArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray(propertyName, static(e) => e.GetSelmelixEvAvailabilityForecastResultRequest());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixEvAvailabilityForecastResultRequest>? TryGetSelmelixEvAvailabilityForecastResultRequestArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray(propertyName, static(e) => e.GetSelmelixEvAvailabilityForecastResultRequest());
        }
    }

    /// <summary>
    /// XML entry points. Each one substitutes "ns" for a null prefix and builds a manager when
    /// nsmgr is null, so callers can omit both.
    /// </summary>
    public static class SelmelixEvAvailabilityForecastResultRequestXmlSerializer
    {
    
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixEvAvailabilityForecastResultRequest GetSelmelixEvAvailabilityForecastResultRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // When nsmgr is null, a manager is built from the element with "ns" and the 2030.5
            // namespace URI as arguments. This is what lets the "ns" prefix resolve in the
            // constructor's lookups.
            return new SelmelixEvAvailabilityForecastResultRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixEvAvailabilityForecastResultRequest GetSelmelixEvAvailabilityForecastResultRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The first overload is passed as the per-child reader. Because prefix and manager are
            // already non-null by then, its own fallbacks never fire on this path.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixEvAvailabilityForecastResultRequestFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixEvAvailabilityForecastResultRequest? TryGetSelmelixEvAvailabilityForecastResultRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // This is the nullable single-child form, with the same defaults and the same
            // per-child reader as above.
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixEvAvailabilityForecastResultRequestFromElement);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixEvAvailabilityForecastResultRequest> GetSelmelixEvAvailabilityForecastResultRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // This is the list form. Each matching child is handed to the same per-child reader,
            // with the shared prefix and manager.
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixEvAvailabilityForecastResultRequestFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixEvAvailabilityForecastResultRequest>? TryGetSelmelixEvAvailabilityForecastResultRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixEvAvailabilityForecastResultRequestFromElement);
        }
    }
}
