/*
 * Defines two immutable records, a search summary and an address, that can each be read from a
 * parsed JSON or XML element and written back to a Utf8JsonWriter or an XmlWriter. Reading goes
 * through internal constructors, which the static extension classes wrap so callers can look a
 * summary up by property name or read a list of them. Writing goes through ToJson, or through
 * ToXmlAsync, which opens an element in the urn:ieee:std:2030.5:ns namespace, writes attributes,
 * then child elements, then closes. The summary reads its fields with Get helpers, while the
 * address uses TryGet helpers so each of its fields may be absent and stay null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;


namespace Torrinix.GeoEncoding.Azure
{
    /// <summary>
    /// The XML type namespace matches the one ToXmlAsync writes, so the attribute-driven serializer
    /// and the hand-written writer name the element alike.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AzureMapSummary")]
    public sealed record AzureMapSummary : IAzureMapSummary
    {
        
        /// <summary>
        /// System.Text.Json binds these parameters to the properties by name, so JsonSerializer can
        /// build the record without the JsonElement path below.
        /// </summary>
        [JsonConstructor]
        public AzureMapSummary(int numResults, string query, int queryTime, string queryType, int totalResults) 
        {
            this.NumResults = numResults;
            this.Query = query;
            this.QueryTime = queryTime;
            this.QueryType = queryType;
            this.TotalResults = totalResults;
            
        }
        
        /// <summary>
        /// Used by the extension class as its converter; each of the five values is looked up under
        /// the same camelCase key that ToJson writes, so output read back gives the same record.
        /// </summary>
        internal AzureMapSummary(JsonElement json)
        {
            NumResults = json.GetInt32("numResults");
            Query = json.GetString("query");
            QueryTime = json.GetInt32("queryTime");
            QueryType = json.GetString("queryType");
            TotalResults = json.GetInt32("totalResults");
            
        }

        /// <summary>
        /// Both the prefix and the namespace manager must already be resolved here; the extension
        /// methods supply "ns" and the element's default manager when the caller passes null.
        /// </summary>
        internal AzureMapSummary(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            NumResults = xmlElement.GetInt32FromElement("numResults", defaultPrefix, nsmgr);
            Query = xmlElement.GetStringFromElement("query", defaultPrefix, nsmgr);
            QueryTime = xmlElement.GetInt32FromElement("queryTime", defaultPrefix, nsmgr);
            QueryType = xmlElement.GetStringFromElement("queryType", defaultPrefix, nsmgr);
            TotalResults = xmlElement.GetInt32FromElement("totalResults", defaultPrefix, nsmgr);
            
        }
        
        /// <summary>
        /// Writes only the five properties and no start or end object, so the caller must already
        /// have opened the enclosing JSON object.
        /// </summary>
        public void ToJson(Utf8JsonWriter writer) 
        {
            writer.WriteInt32("numResults", NumResults);
            writer.WriteString("query", Query);
            writer.WriteInt32("queryTime", QueryTime);
            writer.WriteString("queryType", QueryType);
            writer.WriteInt32("totalResults", TotalResults);
            
        }
    
        /// <summary>
        /// The start element is written with a null prefix and an explicit namespace, and the
        /// attribute step must come before the element step because XmlWriter accepts attributes
        /// only before any child content.
        /// </summary>
        public async ValueTask ToXmlAsync(XmlWriter writer) 
        {
            await writer.WriteStartElementAsync(null, "AzureMapSummary", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// The summary has no attributes, so this returns an already completed ValueTask with no
        /// allocation.
        /// </summary>
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            return new ValueTask();
        }

        /// <summary>
        /// Child elements are written in the same order the XML constructor reads them: numResults,
        /// query, queryTime, queryType, totalResults.
        /// </summary>
        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await writer.WriteInt32ToElementAsync("numResults", null, null, NumResults).ConfigureAwait(false);
            await writer.WriteStringToElementAsync("query", null, null, Query).ConfigureAwait(false);
            await writer.WriteInt32ToElementAsync("queryTime", null, null, QueryTime).ConfigureAwait(false);
            await writer.WriteStringToElementAsync("queryType", null, null, QueryType).ConfigureAwait(false);
            await writer.WriteInt32ToElementAsync("totalResults", null, null, TotalResults).ConfigureAwait(false);
        }

        [JsonPropertyName("numResults")]
        [XmlElement("numResults")]
        public int NumResults { get; init; }

        [JsonPropertyName("query")]
        [XmlElement("query")]
        public string Query { get; init; }

        [JsonPropertyName("queryTime")]
        [XmlElement("queryTime")]
        public int QueryTime { get; init; }

        [JsonPropertyName("queryType")]
        [XmlElement("queryType")]
        public string QueryType { get; init; }

        [JsonPropertyName("totalResults")]
        [XmlElement("totalResults")]
        public int TotalResults { get; init; }
    }


    public static class AzureMapSummaryJsonSerializer
    {
        /// <summary>
        /// The base converter; the other overloads in this class pass it as a delegate to the
        /// generic JSON helpers.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AzureMapSummary GetAzureMapSummary(this JsonElement element) => new AzureMapSummary(element);
        
        /// <summary>
        /// Reads the child property named propertyName and converts it with the overload above.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AzureMapSummary GetAzureMapSummary(this JsonElement element, string propertyName) => element.GetObject<AzureMapSummary>(propertyName, GetAzureMapSummary);
        
        /// <summary>
        /// The TryGet form returns a nullable summary rather than a non-null one, so check for null
        /// before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AzureMapSummary? TryGetAzureMapSummary(this JsonElement element, string propertyName) => element.TryGetObject<AzureMapSummary>(propertyName, GetAzureMapSummary);

        /// <summary>
        /// The generic helper's result is cast to IReadOnlyList, and the null-forgiving operator
        /// declares it non-null to the compiler.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AzureMapSummary> GetAzureMapSummaryArray(this JsonElement element) => (IReadOnlyList<AzureMapSummary>)element.GetObjectArray<AzureMapSummary>(GetAzureMapSummary)!;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AzureMapSummary> GetAzureMapSummaryArray(this JsonElement element, string propertyName) => (IReadOnlyList<AzureMapSummary>)element.GetObjectArray<AzureMapSummary>(propertyName, GetAzureMapSummary)!;

        /// <summary>
        /// Unlike the Get array overloads, the result keeps its nullable type, so callers must
        /// handle null.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AzureMapSummary>? TryGetAzureMapSummaryArray(this JsonElement element, string propertyName) => (IReadOnlyList<AzureMapSummary>?)element.TryGetObjectArray<AzureMapSummary>(propertyName, GetAzureMapSummary);
    }

    public static class AzureMapSummaryXmlSerializer
    {
        /// <summary>
        /// Falls back to the prefix "ns" and the element's default namespace manager, then calls
        /// the internal XML constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AzureMapSummary GetAzureMapSummaryFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new AzureMapSummary(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
        /// <summary>
        /// Locates the child named propertyName and converts it with the element-level overload
        /// above, using the same prefix and manager defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AzureMapSummary GetAzureMapSummaryFromElement(
            this XmlElement xmlElement, 
            string propertyName, 
            string? defaultPrefix = null, 
            XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAzureMapSummaryFromElement);

        /// <summary>
        /// The nullable counterpart of the lookup above, built on TryGetObjectFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AzureMapSummary? TryGetAzureMapSummaryFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAzureMapSummaryFromElement);
        /// <summary>
        /// Converts each matching child with the element-level overload and casts the result to
        /// IReadOnlyList.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AzureMapSummary> GetAzureMapSummaryArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => (IReadOnlyList<AzureMapSummary>)xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAzureMapSummaryFromElement)!;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AzureMapSummary>? TryGetAzureMapSummaryArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => (IReadOnlyList<AzureMapSummary>?)xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAzureMapSummaryFromElement)!;
    }

    /// <summary>
    /// The address record uses the same XML namespace as the summary, and several of its property
    /// names differ from their wire keys.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "Address")]
    public sealed record Address : IAddress
    {
        
        /// <summary>
        /// Every parameter defaults to null, so an address may be built with any subset of fields;
        /// JSON keys such as "city" reach municipality through the JsonPropertyName on
        /// Municipality.
        /// </summary>
        [JsonConstructor]
        public Address(string? country = null, string? countrySubdivision = null, string? fullAddress = null, string? municipality = null, string? postalCode = null,  string? streetName = null, string? streetNumber = null) 
        {
            this.Municipality = municipality;
            this.Country = country;
            this.CountrySubdivision = countrySubdivision;
            this.FullAddress = fullAddress;
            this.StreetName = streetName;
            this.StreetNumber = streetNumber;
            this.PostalCode = postalCode;
            
        }
        
        /// <summary>
        /// The wire keys differ from the property names here: "freeformAddress" fills FullAddress,
        /// "city" fills Municipality and "zip" fills PostalCode.
        /// </summary>
        internal Address(JsonElement json)
        {
            Country = json.TryGetString("country");
            CountrySubdivision = json.TryGetString("countrySubdivision");
            FullAddress = json.TryGetString("freeformAddress");
            Municipality = json.TryGetString("city");
            PostalCode = json.TryGetString("zip");
            StreetName = json.TryGetString("streetName");
            StreetNumber = json.TryGetString("streetNumber");
            
        }

        /// <summary>
        /// Uses the same wire names as the JSON constructor, so the XML and JSON forms of an
        /// address share one key set.
        /// </summary>
        internal Address(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            Country = xmlElement.TryGetStringFromElement("country", defaultPrefix, nsmgr);
            CountrySubdivision = xmlElement.TryGetStringFromElement("countrySubdivision", defaultPrefix, nsmgr);
            FullAddress = xmlElement.TryGetStringFromElement("freeformAddress", defaultPrefix, nsmgr);
            Municipality = xmlElement.TryGetStringFromElement("city", defaultPrefix, nsmgr);
            PostalCode = xmlElement.TryGetStringFromElement("zip", defaultPrefix, nsmgr);
            StreetName = xmlElement.TryGetStringFromElement("streetName", defaultPrefix, nsmgr);
            StreetNumber = xmlElement.TryGetStringFromElement("streetNumber", defaultPrefix, nsmgr);
            
        }
        
        /// <summary>
        /// Keys are written alphabetically, not in constructor order, and they are the same keys
        /// the JSON constructor reads, so written output reads back into an equal record.
        /// </summary>
        public void ToJson(Utf8JsonWriter writer) 
        {
            writer.SafeWriteString("city", Municipality);
            writer.SafeWriteString("country", Country);
            writer.SafeWriteString("countrySubdivision", CountrySubdivision);
            writer.SafeWriteString("freeformAddress", FullAddress);
            writer.SafeWriteString("streetName", StreetName);
            writer.SafeWriteString("streetNumber", StreetNumber);
            writer.SafeWriteString("zip", PostalCode);
            
        }
    
        /// <summary>
        /// Follows the same start, attributes, elements, end order as the summary, under the
        /// element name Address.
        /// </summary>
        public async ValueTask ToXmlAsync(XmlWriter writer) 
        {
            await writer.WriteStartElementAsync(null, "Address", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Addresses carry no XML attributes; the completed ValueTask keeps the ToXmlAsync sequence
        /// uniform.
        /// </summary>
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            return new ValueTask();
        }

        /// <summary>
        /// Uses the Safe writer variants because every address field is nullable, unlike the
        /// summary's plain writers.
        /// </summary>
        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await writer.SafeWriteStringToElementAsync("city", null, null, Municipality).ConfigureAwait(false);
            await writer.SafeWriteStringToElementAsync("country", null, null, Country).ConfigureAwait(false);
            await writer.SafeWriteStringToElementAsync("countrySubdivision", null, null, CountrySubdivision).ConfigureAwait(false);
            await writer.SafeWriteStringToElementAsync("freeformAddress", null, null, FullAddress).ConfigureAwait(false);
            await writer.SafeWriteStringToElementAsync("streetName", null, null, StreetName).ConfigureAwait(false);
            await writer.SafeWriteStringToElementAsync("streetNumber", null, null, StreetNumber).ConfigureAwait(false);
            await writer.SafeWriteStringToElementAsync("zip", null, null, PostalCode).ConfigureAwait(false);
        }

        /// <summary>
        /// Serialized as "city" in both JSON and XML, matching the key both readers use.
        /// </summary>
        [JsonPropertyName("city")]
        [XmlElement("city")]
        public string? Municipality { get; init; }

        [JsonPropertyName("country")]
        [XmlElement("country")]
        public string? Country { get; init; }

        [JsonPropertyName("countrySubdivision")]
        [XmlElement("countrySubdivision")]
        public string? CountrySubdivision { get; init; }

        /// <summary>
        /// Carries the complete one-line address, sent on the wire as "freeformAddress".
        /// </summary>
        [JsonPropertyName("freeformAddress")]
        [XmlElement("freeformAddress")]
        public string? FullAddress { get; init; }

        [JsonPropertyName("streetName")]
        [XmlElement("streetName")]
        public string? StreetName { get; init; }

        [JsonPropertyName("streetNumber")]
        [XmlElement("streetNumber")]
        public string? StreetNumber { get; init; }

        /// <summary>
        /// Sent on the wire as "zip" in both formats.
        /// </summary>
        [JsonPropertyName("zip")]
        [XmlElement("zip")]
        public string? PostalCode { get; init; }
    }


}
