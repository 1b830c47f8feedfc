/*
 * Immutable record for a Selmelix event request: a required request type plus an optional list of
 * event data items, readable from JSON or XML and writable to both. The JSON and XML constructors
 * are reached through the companion serializer extension classes. Both constructors read the same
 * two property names the writers emit, so a value written by ToJson or ToXmlAsync can be read back
 * with them. Equality and hashing are defined by hand so that two requests holding the same items
 * in the same order compare equal, even though the list is a reference.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix
{
    [XmlType(TypeName = "SelmelixEventRequest", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record SelmelixEventRequest : ISelmelixEventRequest
    {
        public SelmelixEventRequest(
         SelmelixEventRequestType requestType,
         IEnumerable<Torrinix.Actors.Devices.Selmelix.ISelmelixEventData>? additionalData = null
        )
        {
            // A null argument leaves AdditionalData null rather than empty. Any other sequence is
            // copied into an immutable array, so later changes to the caller's collection do not
            // reach this record.
            AdditionalData = additionalData == null ? default(IReadOnlyList<Torrinix.Actors.Devices.Selmelix.ISelmelixEventData>) : ImmutableArray.ToImmutableArray(additionalData);
            RequestType = requestType;
        }

        ///<summary>
        /// Gets (or retrieves) the additional data
        /// contained in this `<see cref="SelmelixEventRequest"/>` instance.
        ///</summary>
        [JsonPropertyName("additionalData")]
        [XmlElement("additionalData")]
        public IReadOnlyList<Torrinix.Actors.Devices.Selmelix.ISelmelixEventData> AdditionalData { get; init; }

        ///<summary>
        /// Gets (or retrieves) the request type
        /// contained in this `<see cref="SelmelixEventRequest"/>` instance.
        ///</summary>
        [JsonPropertyName("requestType")]
        [XmlElement("requestType")]
        public SelmelixEventRequestType RequestType { get; init; }
        /// <summary>
        /// additionalData is read with the Try reader, so it may be absent and end up null.
        /// requestType uses the non-Try reader and is expected to be present.
        /// </summary>
        internal SelmelixEventRequest(JsonElement json)
        {
            AdditionalData = json.TryGetSelmelixEventDataArray("additionalData"); //ISelmelixEventData

            RequestType = json.GetSelmelixEventRequestType("requestType"); //SelmelixEventRequestType
        }
        /// <summary>
        /// Child elements are looked up with an empty prefix through the supplied namespace
        /// manager.
        /// </summary>
        internal SelmelixEventRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            AdditionalData = xmlElement.TryGetSelmelixEventDataArrayFromElement("additionalData", "", nsmgr); //ISelmelixEventData

            RequestType = xmlElement.GetSelmelixEventRequestTypeFromElement("requestType", "", nsmgr); //SelmelixEventRequestType
        }

        public void ToJson(Utf8JsonWriter writer)
        {
            writer.SafeWriteObjectArray("additionalData", AdditionalData);
            writer.WriteStringEnum("requestType", RequestType);
        }

        /// <inheritdoc/>
        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // An XmlWriter requires attributes to come before any child content. For that reason
            // WriteXmlAttributesAsync runs right after the start element and before
            // WriteXmlElementsAsync.
            await writer.WriteStartElementAsync(default, "SelmelixEventRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);

        }

        /// <summary>
        /// Writes nothing, because both properties are emitted as child elements.
        /// </summary>
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            return ValueTask.CompletedTask;
        }

        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await writer.SafeWriteObjectArrayToElementAsync("additionalData", default, default, AdditionalData).ConfigureAwait(false);
            await writer.WriteStringEnumToElementAsync("requestType", default, default, RequestType).ConfigureAwait(false);
        }

        public bool Equals(SelmelixEventRequest? other)
        {
            if (other is null)
            {
                return false;
            }
            // RequestType is compared through a one-item structural tuple, and AdditionalData is
            // compared item by item in order, so a list [a, b] does not equal [b, a].
            return ((IStructuralEquatable)ValueTuple.Create(RequestType)).Equals(ValueTuple.Create(other.RequestType), StructuralComparisons.StructuralEqualityComparer)
                && EnumerableExtensions.AreSequenceEqual(AdditionalData, other.AdditionalData, null);
        }

        /// <summary>
        /// Adds the hashes of the same two parts that Equals compares, so two requests that are
        /// equal also produce equal hash codes.
        /// </summary>
        public override int GetHashCode()
        {
            return ((IStructuralEquatable)ValueTuple.Create(RequestType)).GetHashCode(StructuralComparisons.StructuralEqualityComparer)
                + EnumerableExtensions.GetSequentalHashCode(AdditionalData);
        }
    }
}
