/*
 * Holds the single status value of an EV availability forecast result and moves it between JSON,
 * XML and code. It can be built directly, from a JsonElement or from an XmlElement, and the
 * JsonElement constructor is reached from outside through the JSON extension class. On output,
 * ToJson writes status as a string enum. ToXmlAsync wraps WriteXmlAttributesAsync and
 * WriteXmlElementsAsync in a start and end element, so those two can also write the same content
 * inside a caller's own element.
 */
using Torrinix.Actors.Devices;
using Torrinix.Text.Json;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// SELMELIX 포맷 EV 가용성 예측 결과 응답 구현체.
    /// </summary>
    [System.Xml.Serialization.XmlType(
        Namespace = "urn:ieee:std:2030.5:ns",
        TypeName = "SelmelixEvAvailabilityForecastResultResponse")]
    public sealed record SelmelixEvAvailabilityForecastResultResponse
        : ISelmelixEvAvailabilityForecastResultResponse,
          Torrinix.Graph.IGraphSerializable,
          Torrinix.Graph.IXmlSerialize,
          Torrinix.Graph.IJsonSerialize
    {
        public SelmelixEvAvailabilityForecastResultResponse(EvAvailabilityForecastResultResponseStatus status)
            => Status = status;

        internal SelmelixEvAvailabilityForecastResultResponse(System.Text.Json.JsonElement json)
            => Status = json.GetEvAvailabilityForecastResultResponseStatus("status");

        internal SelmelixEvAvailabilityForecastResultResponse(
            System.Xml.XmlElement xmlElement,
            string defaultPrefix,
            System.Xml.XmlNamespaceManager? nsmgr)
            => Status = xmlElement.GetEvAvailabilityForecastResultResponseStatusFromElement(
                "status", "", nsmgr);

        /// <summary>
        /// The name status is shared by the JSON key, the XML element name, and the keys read and
        /// written by the constructors and writers here.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("status")]
        [System.Xml.Serialization.XmlElement("status")]
        public EvAvailabilityForecastResultResponseStatus Status { get; init; }

        public void ToJson(System.Text.Json.Utf8JsonWriter writer)
            => writer.WriteStringEnum(
                "status",
                Status);

        public async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
        {
            // The element name comes from nameof, so renaming the record changes the XML element
            // it writes.
            await writer.WriteStartElementAsync(null, nameof(SelmelixEvAvailabilityForecastResultResponse), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Completes at once because the record has no XML attributes; status is written as a child
        /// element instead.
        /// </summary>
        public System.Threading.Tasks.ValueTask WriteXmlAttributesAsync(System.Xml.XmlWriter writer)
            => default;

        public async System.Threading.Tasks.ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
            => await writer.WriteStringEnumToElementAsync(
                "status",
                null,
                null,
                Status)
                .ConfigureAwait(false);
    }
}
