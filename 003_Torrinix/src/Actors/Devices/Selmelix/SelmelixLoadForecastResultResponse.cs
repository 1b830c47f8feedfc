/*
 * Immutable record holding a single status value, tagged for both JSON and XML so that the status
 * serializes under the name "status".
 */
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix
{
#pragma warning disable CS0102

    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixLoadForecastResultResponse")]
    public sealed partial record SelmelixLoadForecastResultResponse : ISelmelixLoadForecastResultResponse, IGraphSerializable, IXmlSerialize, IJsonSerialize
    {
        /// <summary>
        /// Status is the only value; the JSON, XML and graph forms all derive from it.
        /// </summary>
        public SelmelixLoadForecastResultResponse(LoadForecastResultResponseStatus status)
        {
            this.Status = status;
        }

        [JsonPropertyName("status")]
        [XmlElement("status")]
        public LoadForecastResultResponseStatus Status { get; init; }
    }
}
