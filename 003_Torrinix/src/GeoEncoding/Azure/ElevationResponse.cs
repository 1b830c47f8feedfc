/*
 * Carries one string, someValue, and converts it between JSON, XML and the immutable
 * ElevationResponse record. Reading goes through the internal constructors. The extension methods
 * in ElevationResponseJsonSerializer and ElevationResponseXmlSerializer reach those constructors
 * by passing their element-level readers as converters to shared Get and TryGet helpers, for
 * single objects and for arrays. Writing goes the other way, through ToJson and ToXmlAsync, and
 * ToXmlAsync splits its work into an attribute step and an element step.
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
    /// Names the XML type "ElevationResponse" in the same urn namespace that ToXmlAsync and the XML
    /// readers spell out as literals, so all of these must change together.
    /// </summary>
    [XmlType("ElevationResponse", Namespace = "urn:ieee:std:2030.5:ns")]

    public sealed record ElevationResponse : IElevationResponse
    {
        /// <summary>
        /// Both names match the "someValue" literal that the constructors read and that ToJson and
        /// WriteXmlElementsAsync write; renaming only one of them breaks the round trip.
        /// </summary>
        [JsonPropertyName("someValue"), XmlElement("someValue")]
        public string SomeValue { get; init; }

        /// <summary>
        /// Both internal constructors chain here, so every instance ends with SomeValue set by this
        /// single assignment; being a record, equality compares SomeValue.
        /// </summary>
        public ElevationResponse(string someValue)
        {
            SomeValue = someValue;
        }

        /// <summary>
        /// Reads the "someValue" property through the GetString helper, so the element passed in
        /// must be the object itself, not its parent.
        /// </summary>
        internal ElevationResponse(System.Text.Json.JsonElement json)
            : this(json.GetString("someValue")) { }

        /// <summary>
        /// Writes one complete element; the steps run in this order because XmlWriter accepts
        /// attributes only directly after a start element, before any child content.
        /// </summary>
        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "ElevationResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Reads the "someValue" child with the given prefix and namespace manager, which the XML
        /// serializer fills with "ns" and a manager built from "ns" and the urn namespace when the
        /// caller passes none.
        /// </summary>
        internal ElevationResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : this(xmlElement.GetStringFromElement("someValue", defaultPrefix,nsmgr)) { }

        /// <summary>
        /// Writes only the property, not an enclosing object, so the caller must start a JSON
        /// object before this call and end it afterwards.
        /// </summary>
        public void ToJson(Utf8JsonWriter writer)
        { 
            writer.WriteString("someValue", SomeValue);
        }
        /// <summary>
        /// The type has no XML attributes; returning a completed task lets ToXmlAsync await it
        /// without extra work.
        /// </summary>
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            return ValueTask.CompletedTask;
        }
        /// <summary>
        /// Writes the single child element, which ToXmlAsync places after the start element and
        /// attributes and before the end element.
        /// </summary>
        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await writer.WriteStringToElementAsync("someValue", null, null, SomeValue).ConfigureAwait(false); ;
        }
    }

    /// <summary>
    /// Each overload that takes a property name hands GetElevationResponse, the element-only
    /// overload, to a shared helper as its per-object converter.
    /// </summary>
    public static class ElevationResponseJsonSerializer
    {
        /// <summary>
        /// Converts an element that already is the object; every other method here routes through
        /// it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static ElevationResponse GetElevationResponse(this System.Text.Json.JsonElement element) => new (element);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static ElevationResponse GetElevationResponse(this System.Text.Json.JsonElement element, string propertyName)
            => element.GetObject<ElevationResponse>(propertyName, GetElevationResponse);

        /// <summary>
        /// Uses the same converter but goes through TryGetObject, and its result type is nullable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static ElevationResponse? TryGetElevationResponse(this System.Text.Json.JsonElement element, string propertyName)
            => element.TryGetObject<ElevationResponse>(propertyName, GetElevationResponse);

        /// <summary>
        /// Treats the element itself as the array and converts each item with GetElevationResponse.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ElevationResponse> GetElevationResponseArray(this System.Text.Json.JsonElement element)
            => element.GetObjectArray<ElevationResponse>(GetElevationResponse);

        /// <summary>
        /// Reads the array from the named property instead of from the element itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ElevationResponse> GetElevationResponseArray(this System.Text.Json.JsonElement element, string propertyName)
            => element.GetObjectArray<ElevationResponse>(propertyName, GetElevationResponse);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ElevationResponse> TryGetElevationResponseArray(this System.Text.Json.JsonElement element, string propertyName)
            => element.TryGetObjectArray<ElevationResponse>(propertyName, GetElevationResponse);

    }
    /// <summary>
    /// XML counterpart: each method replaces a missing prefix with "ns" and a missing manager with
    /// one built from "ns" and the urn namespace.
    /// </summary>
    public static class ElevationResponseXmlSerializer
    {
        /// <summary>
        /// The two defaults are chosen independently, so passing defaultPrefix "x" without a
        /// manager still builds a manager for "ns", while passing both skips
        /// DefaultNamespaceManager entirely.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static ElevationResponse GetElevationResponseFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => new ElevationResponse(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Locates the named child through GetObjectFromElement, which receives
        /// GetElevationResponseFromElement as the reader for it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static ElevationResponse GetElevationResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElevationResponseFromElement);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static ElevationResponse? TryGetElevationResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElevationResponseFromElement);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ElevationResponse> GetElevationResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElevationResponseFromElement);

        /// <summary>
        /// Try form of the array read; its return type is the plain list, not a nullable one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ElevationResponse> TryGetElevationResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElevationResponseFromElement);
    }
}
