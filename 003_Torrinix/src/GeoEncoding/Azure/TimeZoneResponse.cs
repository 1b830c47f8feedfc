/*
 * Holds a single string, someValue, and moves it between JSON, XML and the immutable
 * TimeZoneResponse record. JSON and XML input reach the record only through its internal
 * constructors. TimeZoneResponseJsonSerializer and TimeZoneResponseXmlSerializer call those
 * constructors by passing their element-level readers to shared helpers for named, optional and
 * array lookups. Output runs through ToJson and through ToXmlAsync, which writes the start
 * element, then the attributes, then the child elements.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.GeoEncoding.Azure
{
    /// <summary>
    /// Sets the XML type name "TimeZoneResponse" and the urn namespace, both repeated as literals
    /// in ToXmlAsync and in the XML serializer defaults.
    /// </summary>
    [XmlType("TimeZoneResponse", Namespace = "urn:ieee:std:2030.5:ns")]

    public sealed record TimeZoneResponse : ITimeZoneResponse
    {
        /// <summary>
        /// Keeps the JSON and XML name equal to the "someValue" literal used by both readers and
        /// both writers, so a rename has to touch all of them.
        /// </summary>
        [JsonPropertyName("someValue"), XmlElement("someValue")]
        public string SomeValue { get; init; }

        /// <summary>
        /// Every construction path ends here, leaving SomeValue as the only state; record equality
        /// and with-expressions work on that one property.
        /// </summary>
        public TimeZoneResponse(string someValue)
        {
            SomeValue = someValue;
        }

        /// <summary>
        /// Gets "someValue" from the JSON object through the GetString helper; the caller passes
        /// the object element, not the element that contains it.
        /// </summary>
        internal TimeZoneResponse(System.Text.Json.JsonElement json)
            : this(json.GetString("someValue")) { }

        /// <summary>
        /// Order matters: XmlWriter takes attributes only right after WriteStartElementAsync, so
        /// the attribute step must run before the element step.
        /// </summary>
        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "TimeZoneResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Reads the child "someValue" using the prefix and manager supplied, which the XML
        /// serializer sets to "ns" and a manager for the urn namespace when they are null.
        /// </summary>
        internal TimeZoneResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : this(xmlElement.GetStringFromElement("someValue", defaultPrefix,nsmgr)) { }

        /// <summary>
        /// Emits just the name and value pair, so it has to be called while the caller's JSON
        /// object is open.
        /// </summary>
        public void ToJson(Utf8JsonWriter writer)
        { 
            writer.WriteString("someValue", SomeValue);
        }
        /// <summary>
        /// There are no attributes to write; the completed task keeps the ToXmlAsync sequence
        /// uniform.
        /// </summary>
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            return ValueTask.CompletedTask;
        }
        /// <summary>
        /// Writes the only child element between the start element and the end element that
        /// ToXmlAsync writes.
        /// </summary>
        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await writer.WriteStringToElementAsync("someValue", null, null, SomeValue).ConfigureAwait(false); ;
        }
    }

    /// <summary>
    /// The property-name overloads all pass GetTimeZoneResponse, the element-only form, as the
    /// converter to the shared helpers.
    /// </summary>
    public static class TimeZoneResponseJsonSerializer
    {
        /// <summary>
        /// Wraps the internal JSON constructor; the element must already be the object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static TimeZoneResponse GetTimeZoneResponse(this System.Text.Json.JsonElement element) => new (element);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static TimeZoneResponse GetTimeZoneResponse(this System.Text.Json.JsonElement element, string propertyName)
            => element.GetObject<TimeZoneResponse>(propertyName, GetTimeZoneResponse);

        /// <summary>
        /// Same converter through TryGetObject, with a nullable return type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static TimeZoneResponse? TryGetTimeZoneResponse(this System.Text.Json.JsonElement element, string propertyName)
            => element.TryGetObject<TimeZoneResponse>(propertyName, GetTimeZoneResponse);

        /// <summary>
        /// The element itself is the array; each item goes through GetTimeZoneResponse.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<TimeZoneResponse> GetTimeZoneResponseArray(this System.Text.Json.JsonElement element)
            => element.GetObjectArray<TimeZoneResponse>(GetTimeZoneResponse);

        /// <summary>
        /// Takes the array from the named property rather than from the element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<TimeZoneResponse> GetTimeZoneResponseArray(this System.Text.Json.JsonElement element, string propertyName)
            => element.GetObjectArray<TimeZoneResponse>(propertyName, GetTimeZoneResponse);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<TimeZoneResponse> TryGetTimeZoneResponseArray(this System.Text.Json.JsonElement element, string propertyName)
            => element.TryGetObjectArray<TimeZoneResponse>(propertyName, GetTimeZoneResponse);

    }
    /// <summary>
    /// Each null prefix becomes "ns" and each null manager becomes one built by
    /// DefaultNamespaceManager for "ns" and the urn namespace, before the record is built or a
    /// helper is called.
    /// </summary>
    public static class TimeZoneResponseXmlSerializer
    {
        /// <summary>
        /// The two ?? checks are separate, so a caller giving only a custom prefix still gets the
        /// "ns" manager.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static TimeZoneResponse GetTimeZoneResponseFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => new TimeZoneResponse(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Hands the named-child lookup to GetObjectFromElement, with
        /// GetTimeZoneResponseFromElement as the reader and the defaults applied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static TimeZoneResponse GetTimeZoneResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTimeZoneResponseFromElement);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static TimeZoneResponse? TryGetTimeZoneResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTimeZoneResponseFromElement);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<TimeZoneResponse> GetTimeZoneResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTimeZoneResponseFromElement);

        /// <summary>
        /// Try form of the array lookup; it returns the list type, not a nullable one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<TimeZoneResponse> TryGetTimeZoneResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTimeZoneResponseFromElement);
    }
}
