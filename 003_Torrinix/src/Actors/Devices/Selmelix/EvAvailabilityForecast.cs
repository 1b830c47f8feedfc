/*
 * Converts a measurement enum and EV availability forecast points between XML, JSON and typed
 * values in the 2030.5 namespace "urn:ieee:std:2030.5:ns". The enum helpers and the point readers
 * pass the work to shared Torrinix JSON and XML extension helpers. Where a caller gives no prefix,
 * they supply the default prefix "ns". A point is an immutable record of four numbers. Public
 * serializer classes wrap its internal constructors for reading, and ToJson or ToXmlAsync write it
 * back using the same four names, in the same order, that the readers use.
 */
using Torrinix.Graph;
using Torrinix.Text.Json;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Measurand = Torrinix.Actors.Devices.Selmelix.Measurand;

namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// Typed wrappers over the generic string-enum readers, so callers can read Measurand values
    /// from an element's own text, a named child element or a named attribute without giving the
    /// type argument. Each overload that takes a prefix turns a null prefix into "ns" before
    /// forwarding, and passes the namespace manager through unchanged.
    /// </summary>
    public static class MeasurandXmlSerializer
    {
        /// <summary>
        /// Reads the value from the element itself, with no property name, prefix or namespace
        /// manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.Measurand GetMeasurandFromElement(this XmlElement element)
        {
            return XmlElementExtensions.GetStringEnumFromElement<Torrinix.Actors.Devices.Selmelix.Measurand>(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.Measurand GetMeasurandFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            return XmlElementExtensions.GetStringEnumFromElement<Torrinix.Actors.Devices.Selmelix.Measurand>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        /// <summary>
        /// Differs from the overload above only in calling the Try helper and returning a nullable
        /// Measurand.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.Measurand? TryGetMeasurandFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            return XmlElementExtensions.TryGetStringEnumFromElement<Torrinix.Actors.Devices.Selmelix.Measurand>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Measurand> GetMeasurandArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            return XmlElementExtensions.GetStringEnumArrayFromElement<Torrinix.Actors.Devices.Selmelix.Measurand>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Measurand> TryGetMeasurandArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            return XmlElementExtensions.TryGetStringEnumArrayFromElement<Torrinix.Actors.Devices.Selmelix.Measurand>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        /// <summary>
        /// Same four shapes as the element readers, but the value comes from an attribute named
        /// propertyName, read through XmlAttributeExtensions.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.Measurand GetMeasurandFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            return XmlAttributeExtensions.GetStringEnumFromAttribute<Torrinix.Actors.Devices.Selmelix.Measurand>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.Measurand? TryGetMeasurandFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            return XmlAttributeExtensions.TryGetStringEnumFromAttribute<Torrinix.Actors.Devices.Selmelix.Measurand>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Measurand> GetMeasurandArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            return XmlAttributeExtensions.GetStringEnumArrayFromAttribute<Torrinix.Actors.Devices.Selmelix.Measurand>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Measurand> TryGetMeasurandArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            return XmlAttributeExtensions.TryGetStringEnumArrayFromAttribute<Torrinix.Actors.Devices.Selmelix.Measurand>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
        }
    }
}

namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// The XmlType attribute puts the record in the 2030.5 namespace under the same type name that
    /// ToXmlAsync writes as its start element. As a sealed record, two points compare equal when
    /// all four properties are equal, and the init-only properties allow modified copies through
    /// with expressions.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "EvAvailabilityForecastPoint")]
    public sealed record EvAvailabilityForecastPoint : IEvAvailabilityForecastPoint, IGraphSerializable
    {
        public EvAvailabilityForecastPoint(double forecastedAvailability, double lowerBoundAvailability, long timestamp, double upperBoundAvailability)
        {
            ForecastedAvailability = forecastedAvailability;
            LowerBoundAvailability = lowerBoundAvailability;
            Timestamp = timestamp;
            UpperBoundAvailability = upperBoundAvailability;
        }

        /// <summary>
        /// Reads all four properties by name from a JSON object, using the same names ToJson
        /// writes, so a point written by ToJson can be read back here. What happens on a missing or
        /// non-numeric field is left to the GetDouble and GetInt64 helpers.
        /// </summary>
        internal EvAvailabilityForecastPoint(JsonElement json)
        {
            ForecastedAvailability = json.GetDouble("forecastedAvailability");
            LowerBoundAvailability = json.GetDouble("lowerBoundAvailability");
            Timestamp = json.GetInt64("timestamp");
            UpperBoundAvailability = json.GetDouble("upperBoundAvailability");
        }

        /// <summary>
        /// Reads each property from a child element of the same name, resolved through
        /// defaultPrefix and nsmgr. Callers normally reach this through
        /// EvAvailabilityForecastPointXmlSerializer, which fills in both arguments when they are
        /// null.
        /// </summary>
        internal EvAvailabilityForecastPoint(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            ForecastedAvailability = xmlElement.GetDoubleFromElement("forecastedAvailability", defaultPrefix, nsmgr);
            LowerBoundAvailability = xmlElement.GetDoubleFromElement("lowerBoundAvailability", defaultPrefix, nsmgr);
            Timestamp = xmlElement.GetInt64FromElement("timestamp", defaultPrefix, nsmgr);
            UpperBoundAvailability = xmlElement.GetDoubleFromElement("upperBoundAvailability", defaultPrefix, nsmgr);
        }

        /// <summary>
        /// Writes only the four property name/value pairs and not the enclosing braces. The caller
        /// must open an object on the writer first, for example with WriteStartObject, and close it
        /// afterwards. Under default validation, Utf8JsonWriter throws on a property written
        /// outside an object.
        /// </summary>
        public void ToJson(Utf8JsonWriter writer)
        {
            writer.WriteDouble("forecastedAvailability", ForecastedAvailability);
            writer.WriteDouble("lowerBoundAvailability", LowerBoundAvailability);
            writer.WriteInt64("timestamp", Timestamp);
            writer.WriteDouble("upperBoundAvailability", UpperBoundAvailability);
        }

        /// <summary>
        /// Wraps the point in an EvAvailabilityForecastPoint element in the 2030.5 namespace.
        /// Attributes are written before child elements because XmlWriter accepts attributes only
        /// while the start tag is still open. An attribute written after the child elements would
        /// throw.
        /// </summary>
        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "EvAvailabilityForecastPoint", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// The point has no XML attributes, so this returns an already-completed ValueTask without
        /// touching the writer. ToXmlAsync still calls it between the start tag and the child
        /// elements.
        /// </summary>
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            return default;
        }

        /// <summary>
        /// Writes the child elements with the same names, and in the same order, that the XML
        /// constructor reads: forecasted, lower bound, timestamp, upper bound.
        /// </summary>
        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await writer.WriteDoubleToElementAsync("forecastedAvailability", null, null, ForecastedAvailability).ConfigureAwait(false);
            await writer.WriteDoubleToElementAsync("lowerBoundAvailability", null, null, LowerBoundAvailability).ConfigureAwait(false);
            await writer.WriteInt64ToElementAsync("timestamp", null, null, Timestamp).ConfigureAwait(false);
            await writer.WriteDoubleToElementAsync("upperBoundAvailability", null, null, UpperBoundAvailability).ConfigureAwait(false);
        }

        [JsonPropertyName("forecastedAvailability"), XmlElement("forecastedAvailability")]
        public double ForecastedAvailability { get; init; }

        [JsonPropertyName("lowerBoundAvailability"), XmlElement("lowerBoundAvailability")]
        public double LowerBoundAvailability { get; init; }

        [JsonPropertyName("timestamp"), XmlElement("timestamp")]
        public long Timestamp { get; init; }

        [JsonPropertyName("upperBoundAvailability"), XmlElement("upperBoundAvailability")]
        public double UpperBoundAvailability { get; init; }
    }
}

namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// Public entry points for building points from JSON, needed because the JsonElement
    /// constructor is internal. The element-level reader is passed as a delegate to the shared
    /// Torrinix helpers. Lookup by propertyName and array handling are left to those helpers.
    /// </summary>
    public static class EvAvailabilityForecastPointJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EvAvailabilityForecastPoint GetEvAvailabilityForecastPoint(this JsonElement element)
        {
            return new EvAvailabilityForecastPoint(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EvAvailabilityForecastPoint GetEvAvailabilityForecastPoint(this JsonElement element, string propertyName)
        {
            return element.GetObject(propertyName, GetEvAvailabilityForecastPoint);
        }

        /// <summary>
        /// Try forms return a nullable result, which gives the shared helper a way to report an
        /// absent property instead of returning a point.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EvAvailabilityForecastPoint? TryGetEvAvailabilityForecastPoint(this JsonElement element, string propertyName)
        {
            return element.TryGetObject(propertyName, GetEvAvailabilityForecastPoint);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EvAvailabilityForecastPoint> GetEvAvailabilityForecastPointArray(this JsonElement element)
        {
            return element.GetObjectArray(GetEvAvailabilityForecastPoint);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EvAvailabilityForecastPoint> GetEvAvailabilityForecastPointArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray(propertyName, GetEvAvailabilityForecastPoint);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EvAvailabilityForecastPoint>? TryGetEvAvailabilityForecastPointArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray(propertyName, GetEvAvailabilityForecastPoint);
        }
    }

    /// <summary>
    /// XML counterparts of the JSON readers. Each method turns a null defaultPrefix into "ns" and a
    /// null nsmgr into a manager built from the element for prefix "ns" and the 2030.5 URN, so the
    /// two defaults match each other. A caller who passes its own manager should also pass the
    /// prefix that manager binds to that namespace.
    /// </summary>
    public static class EvAvailabilityForecastPointXmlSerializer
    {
        /// <summary>
        /// Reads the given element itself as a point. When no manager is passed, a new default
        /// manager is built on every call. Callers reading many points can build one manager and
        /// pass it in to reuse it.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EvAvailabilityForecastPoint GetEvAvailabilityForecastPointFromElement(this System.Xml.XmlElement xmlElement, System.String? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
        {
            return new EvAvailabilityForecastPoint(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        /// <summary>
        /// Looks up the child named propertyName and reads it with
        /// GetEvAvailabilityForecastPointFromElement, passed as a delegate together with the prefix
        /// and manager already resolved above.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EvAvailabilityForecastPoint GetEvAvailabilityForecastPointFromElement(this System.Xml.XmlElement xmlElement, System.String propertyName, System.String? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
        {
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEvAvailabilityForecastPointFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EvAvailabilityForecastPoint? TryGetEvAvailabilityForecastPointFromElement(this System.Xml.XmlElement xmlElement, System.String propertyName, System.String? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
        {
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEvAvailabilityForecastPointFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EvAvailabilityForecastPoint> GetEvAvailabilityForecastPointArrayFromElement(this System.Xml.XmlElement xmlElement, System.String propertyName, System.String? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
        {
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEvAvailabilityForecastPointFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EvAvailabilityForecastPoint>? TryGetEvAvailabilityForecastPointArrayFromElement(this System.Xml.XmlElement xmlElement, System.String propertyName, System.String? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
        {
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEvAvailabilityForecastPointFromElement);
        }
    }
}
