using Torrinix;
using Torrinix.Graph;
using Torrinix.Text.Json;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;


namespace Torrinix.GeoEncoding.Azure
{
    /// <summary>
    /// A class representing the AzureMapResponse complex type.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AzureMapResponse")]
    public sealed record AzureMapResponse : IAzureMapResponse
    {
        #region Construction

        /// <summary>
        /// Create a new instance of the AzureMapResponse type.
        /// </summary>
        /// <param name="results">A  sequence of address elements.</param>
        /// <param name="summary"></param>
        public AzureMapResponse(IEnumerable<IAddressResponse> results, IAzureMapSummary summary)
        {
            Results = results.ToImmutableArray();
            Summary = summary;
        }

        /// <summary>
        /// Internal constructor for building instances of this type from Json data.
        /// Deserialization constructors are internal so that they can be called from
        /// generated code but are not visible publicly (or to user code).
        /// </summary>
        internal AzureMapResponse(JsonElement json)
        {
            Results = AddressResponseJsonSerializer.GetAddressResponseArray(json, "results");
            Summary = AzureMapSummaryJsonSerializer.GetAzureMapSummary(json, "summary");
        }

        /// <summary>
        /// Internal constructor for building instances of this type from Xml data.
        /// Deserialization constructors are internal so that they can be called from
        /// generated code but are not visible publicly (or to user code).
        /// </summary>
         internal AzureMapResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
         {
             Results = AddressResponseXmlSerializer.GetAddressResponseArrayFromElement(xmlElement, "results", "", nsmgr);
             Summary = AzureMapSummaryXmlSerializer.GetAzureMapSummaryFromElement(xmlElement, "summary", "", nsmgr);
         }
        #endregion Construction
        #region Properties
        [System.Text.Json.Serialization.JsonPropertyName("results")]
        [System.Xml.Serialization.XmlElement("results")]
        public IReadOnlyList<IAddressResponse> Results { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("summary")]
        [System.Xml.Serialization.XmlElement("summary")]
        public IAzureMapSummary Summary { get; init; }
        #endregion Properties
        #region Serialization
        public void ToJson(Utf8JsonWriter writer)
        {
            writer.WriteObjectArray<IAddressResponse>("results", this.Results);
            writer.WriteObject<IAzureMapSummary>("summary", Summary);
        }

        public async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "AzureMapResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            return ValueTask.CompletedTask;
        }

        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await writer.WriteObjectArrayToElementAsync<IAddressResponse>("results", null, null, this.Results).ConfigureAwait(false);
            await writer.WriteObjectToElementAsync<IAzureMapSummary>("summary", null, null, Summary).ConfigureAwait(false);
        }
        #endregion Serialization
        #region Equality
        public bool Equals(AzureMapResponse? other)
        {
            return other is not null
                && ((IStructuralEquatable)ValueTuple.Create(Summary)).Equals(ValueTuple.Create(other.Summary), StructuralComparisons.StructuralEqualityComparer)
                && global::System.EnumerableExtensions.AreSequenceEqual<IAddressResponse>(Results, other.Results, null);
        }

        public override int GetHashCode()
        {
            return ((IStructuralEquatable)ValueTuple.Create(Summary)).GetHashCode(StructuralComparisons.StructuralEqualityComparer)
                + global::System.EnumerableExtensions.GetSequentalHashCode<IAddressResponse>(Results);
        }
        #endregion Equality
    }

}
