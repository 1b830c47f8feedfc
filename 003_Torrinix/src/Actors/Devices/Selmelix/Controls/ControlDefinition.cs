/*
 * ControlDefinition is an immutable record holding a control's creation time, event source and
 * primacy, plus six optional members: earnings, curves, description, interval, parameters and
 * status. It can be built in code, read from a JsonElement or an XmlElement, and written back to
 * JSON or XML. All three constructors set the same nine properties, and nested objects are handled
 * by other types' reader and writer extensions. Equality compares the scalar and object members
 * structurally and the two lists item by item. The two static classes at the end are the entry
 * points for reading one definition or a list of them by property name. The XML class also fills
 * in a default prefix and namespace manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Controls
{
    /// <summary>
    /// Differs from the IEEE 2030.5 spec in that it is a data structure, not a resource.
    /// Omits selfHref link, since that doesn't apply here.
    /// </summary>
    [XmlType("ControlDefinition", Namespace = "urn:ieee:std:2030.5:ns")]
    public record ControlDefinition : IControlDefinition, IGraphSerializable, IXmlSerialize, IJsonSerialize
    {
        [JsonPropertyName("controlEarnings")]
        [XmlElement("controlEarnings")]
        public IControlEarnings? ControlEarnings { get; init; }

        /// <summary>
        /// Read with the Int64 readers from both JSON and XML; this type applies no unit
        /// conversion.
        /// </summary>
        [JsonPropertyName("creationTime")]
        [XmlElement("creationTime")]
        public long CreationTime { get; init; }

        /// <summary>
        /// The public constructor stores an ImmutableArray here, while the JSON and XML
        /// constructors store whatever list their readers return.
        /// </summary>
        [JsonPropertyName("curves")]
        [XmlElement("curves")]
        public IReadOnlyList<ICurve>? Curves { get; init; }

        [JsonPropertyName("description")]
        [XmlElement("description")]
        public string? Description { get; init; }

        /// <summary>
        /// Non-nullable and required by the public constructor; both readers use their Get form for
        /// it, never Try.
        /// </summary>
        [JsonPropertyName("eventSource")]
        [XmlElement("eventSource")]
        public string EventSource { get; init; }

        [JsonPropertyName("interval")]
        [XmlElement("interval")]
        public IInterval? Interval { get; init; }

        [JsonPropertyName("parameters")]
        [XmlElement("parameters")]
        public IReadOnlyList<IParameter>? Parameters { get; init; }

        [JsonPropertyName("primacy")]
        [XmlElement("primacy")]
        public int Primacy { get; init; }

        [JsonPropertyName("status")]
        [XmlElement("status")]
        public IControlStatus? Status { get; init; }

        /// <summary>
        /// Required values come first and the six optional ones default to null. ToImmutableArray
        /// copies each sequence, so later changes to the caller's collection don't show through. A
        /// null sequence stays null rather than becoming an empty list.
        /// </summary>
        public ControlDefinition(
            long creationTime,
            string eventSource,
            int primacy,
            IControlEarnings? controlEarnings = null,
            IEnumerable<ICurve>? curves = null,
            string? description = null,
            IInterval? interval = null,
            IEnumerable<IParameter>? parameters = null,
            IControlStatus? status = null)
        {
            ControlEarnings = controlEarnings;
            CreationTime = creationTime;
            Curves = curves?.ToImmutableArray();
            Description = description;
            EventSource = eventSource;
            Interval = interval;
            Parameters = parameters?.ToImmutableArray();
            Primacy = primacy;
            Status = status;
        }

        /// <summary>
        /// Required members (creationTime, eventSource, primacy) use Get readers and optional
        /// members use Try readers, with names matching the JsonPropertyName attributes. It is
        /// reached through ControlDefinitionJsonSerializer.
        /// </summary>
        internal ControlDefinition(JsonElement json)
        {
            ControlEarnings = json.TryGetControlEarnings("controlEarnings");
            CreationTime = json.GetInt64("creationTime");
            Curves = json.TryGetCurveArray("curves");
            Description = json.TryGetString("description");
            EventSource = json.GetString("eventSource");
            Interval = json.TryGetInterval("interval");
            Parameters = json.TryGetParameterArray("parameters");
            Primacy = json.GetInt32("primacy");
            Status = json.TryGetControlStatus("status");
        }

        /// <summary>
        /// Scalar elements are looked up with defaultPrefix, but nested objects and arrays are
        /// passed an empty prefix. A new member should follow the same split by kind.
        /// </summary>
        internal ControlDefinition(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager? nsmgr)
        {
            ControlEarnings = xmlElement.TryGetControlEarningsFromElement("controlEarnings", "", nsmgr);
            CreationTime = xmlElement.GetInt64FromElement("creationTime", defaultPrefix, nsmgr);
            Curves = xmlElement.TryGetCurveArrayFromElement("curves", "", nsmgr);
            Description = xmlElement.TryGetStringFromElement("description", defaultPrefix, nsmgr);
            EventSource = xmlElement.GetStringFromElement("eventSource", defaultPrefix, nsmgr);
            Interval = xmlElement.TryGetIntervalFromElement("interval", "", nsmgr);
            Parameters = xmlElement.TryGetParameterArrayFromElement("parameters", "", nsmgr);
            Primacy = xmlElement.GetInt32FromElement("primacy", defaultPrefix, nsmgr);
            Status = xmlElement.TryGetControlStatusFromElement("status", "", nsmgr);
        }

        /// <summary>
        /// Writes only property name/value pairs, with no start or end object, so the caller must
        /// already have opened the enclosing JSON object and must close it afterwards.
        /// </summary>
        public virtual void ToJson(Utf8JsonWriter writer)
        {
            JsonElementExtensions.SafeWriteObject(writer, "controlEarnings", ControlEarnings);
            JsonElementExtensions.WriteInt64(writer, "creationTime", CreationTime);
            JsonElementExtensions.SafeWriteObjectArray(writer, "curves", Curves);
            JsonElementExtensions.SafeWriteString(writer, "description", Description);
            writer.WriteString("eventSource", EventSource);
            JsonElementExtensions.SafeWriteObject(writer, "interval", Interval);
            JsonElementExtensions.SafeWriteObjectArray(writer, "parameters", Parameters);
            JsonElementExtensions.WriteInt32(writer, "primacy", Primacy);
            JsonElementExtensions.SafeWriteObject(writer, "status", Status);
        }

        /// <summary>
        /// XmlWriter needs attributes written before any child content, so the order is: start
        /// element in the 2030.5 namespace, attributes, child elements, end element. Subclasses
        /// extend the output by overriding the two virtual steps rather than this method.
        /// </summary>
        public virtual async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "ControlDefinition", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// No attributes by default; returning default gives an already-completed ValueTask without
        /// allocating. An override must write only attributes, since this runs right after the
        /// start element.
        /// </summary>
        public virtual ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            return default;
        }

        /// <summary>
        /// The child order written here is the order that appears in the output document.
        /// </summary>
        public virtual async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await AsyncXmlElementExtensions.SafeWriteObjectToElementAsync(writer, "controlEarnings", null, null, ControlEarnings).ConfigureAwait(false);
            await AsyncXmlElementExtensions.WriteInt64ToElementAsync(writer, "creationTime", null, null, CreationTime).ConfigureAwait(false);
            await AsyncXmlElementExtensions.SafeWriteObjectArrayToElementAsync(writer, "curves", null, null, Curves).ConfigureAwait(false);
            await AsyncXmlElementExtensions.SafeWriteStringToElementAsync(writer, "description", null, null, Description).ConfigureAwait(false);
            await AsyncXmlElementExtensions.WriteStringToElementAsync(writer, "eventSource", null, null, EventSource).ConfigureAwait(false);
            await AsyncXmlElementExtensions.SafeWriteObjectToElementAsync(writer, "interval", null, null, Interval).ConfigureAwait(false);
            await AsyncXmlElementExtensions.SafeWriteObjectArrayToElementAsync(writer, "parameters", null, null, Parameters).ConfigureAwait(false);
            await AsyncXmlElementExtensions.WriteInt32ToElementAsync(writer, "primacy", null, null, Primacy).ConfigureAwait(false);
            await AsyncXmlElementExtensions.SafeWriteObjectToElementAsync(writer, "status", null, null, Status).ConfigureAwait(false);
        }

        /// <summary>
        /// The seven non-list members are packed into a ValueTuple and compared with
        /// StructuralEqualityComparer. Curves and Parameters are compared item by item because
        /// plain equality on the lists would compare the list instances. For example, two
        /// definitions built from the same curves each get a fresh ImmutableArray, whose own Equals
        /// compares array references. Without AreSequenceEqual those two definitions would differ.
        /// </summary>
        public virtual bool Equals(ControlDefinition? other)
        {
            return other is not null
                && ((IStructuralEquatable)(ControlEarnings, CreationTime, Description, EventSource, Interval, Primacy, Status))
                    .Equals((other.ControlEarnings, other.CreationTime, other.Description, other.EventSource, other.Interval, other.Primacy, other.Status), StructuralComparisons.StructuralEqualityComparer)
                && EnumerableExtensions.AreSequenceEqual(Curves, other.Curves, null)
                && EnumerableExtensions.AreSequenceEqual(Parameters, other.Parameters, null);
        }

        /// <summary>
        /// Hashes the same members that Equals compares: the seven-member tuple structurally, and
        /// each list by its items. The three parts are added together, and the int sum wraps on
        /// overflow in an unchecked context.
        /// </summary>
        public override int GetHashCode()
        {
            return ((IStructuralEquatable)(ControlEarnings, CreationTime, Description, EventSource, Interval, Primacy, Status)).GetHashCode(StructuralComparisons.StructuralEqualityComparer)
                + EnumerableExtensions.GetSequentalHashCode(Curves)
                + EnumerableExtensions.GetSequentalHashCode(Parameters);
        }
    }

    /// <summary>
    /// Each method supplies its own defaults: prefix "ns", and, when nsmgr is null, a manager from
    /// DefaultNamespaceManager mapping "ns" to the 2030.5 namespace. Because the defaults are
    /// repeated in every method, any entry point can be called on its own.
    /// </summary>
    public static class ControlDefinitionXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ControlDefinition GetControlDefinitionFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Reads the given element itself as a ControlDefinition. The other methods in this
            // class pass this method as the per-element reader to the generic object helpers.
            return new ControlDefinition(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ControlDefinition GetControlDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Finds the child named propertyName and reads it with the overload above; the result
            // type is not nullable.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlDefinitionFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ControlDefinition? TryGetControlDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Nullable counterpart of the method above, going through TryGetObjectFromElement
            // instead.
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlDefinitionFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ControlDefinition> GetControlDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Reads a list of definitions under propertyName, each item through
            // GetControlDefinitionFromElement.
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlDefinitionFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ControlDefinition>? TryGetControlDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Nullable-list counterpart of the array reader above.
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlDefinitionFromElement);
        }
    }

    /// <summary>
    /// Mirrors the XML class without prefixes or namespace managers.
    /// GetControlDefinition(JsonElement) is the base reader, and the named-property and array forms
    /// pass it as a method group to the generic readers in Torrinix.Text.Json.
    /// </summary>
    public static class ControlDefinitionJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ControlDefinition GetControlDefinition(this JsonElement element)
        {
            // Only way to reach the internal JSON constructor from outside this assembly.
            return new ControlDefinition(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ControlDefinition GetControlDefinition(this JsonElement element, string propertyName)
        {
            return element.GetObject(propertyName, GetControlDefinition);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ControlDefinition? TryGetControlDefinition(this JsonElement element, string propertyName)
        {
            return element.TryGetObject(propertyName, GetControlDefinition);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ControlDefinition> GetControlDefinitionArray(this JsonElement element)
        {
            // Reads the element itself as a JSON array, each item through GetControlDefinition.
            return element.GetObjectArray(GetControlDefinition);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ControlDefinition> GetControlDefinitionArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray(propertyName, GetControlDefinition);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ControlDefinition>? TryGetControlDefinitionArray(this JsonElement element, string propertyName)
        {
            // Nullable-list form for a named property, going through TryGetObjectArray.
            return element.TryGetObjectArray(propertyName, GetControlDefinition);
        }
    }
}
