using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Linq;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

using Torrinix.Actors.Weather.WeatherProvider;
using Torrinix.Actors.Weather.WeatherProvider.Requests;
using Torrinix.Actors.Weather.WeatherProvider.Responses;
using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Telemetry;
using Torrinix.Text.Json;
#pragma warning disable 1591

namespace Torrinix.Actors.Weather.WeatherProvider.Responses
{
    [XmlTypeAttribute(Namespace="urn:ieee:std:2030.5:ns", TypeName="GetWeatherDataResponseMessage")]
    public sealed record GetWeatherDataResponseMessage : ResponseMessage<IGetWeatherDataResponse>, IGetWeatherDataResponseMessage
    {
        private GetWeatherDataResponseMessage(
            Torrinix.Messaging.IRequestMessage request,
            Torrinix.Graph.RequestException error):
            base (
                request,
                error)
        {

        }

        public static GetWeatherDataResponseMessage ForException(
            RequestMessage request,
            RequestException e)
        {
            return new (request, e);
        }

        /// <summary>
        /// Data Constructor
        /// </summary>
        /// <param name="json">
        /// The serialized representation.
        /// </param>
        internal GetWeatherDataResponseMessage(JsonElement json) :
            base(json.TryGetGetWeatherDataResponse("result"), json)
        {
        }

        /// <summary>
        /// XmlData Constructor
        /// </summary>
        /// <param name="xmlElement">
        /// The serialized representation.
        /// </param>
        internal GetWeatherDataResponseMessage(
            XmlElement xmlElement,
            String defaultPrefix,
            XmlNamespaceManager nsmgr):
            base(
                xmlElement.TryGetGetWeatherDataResponseFromElement("result", string.Empty, nsmgr),
                xmlElement,
                defaultPrefix,
                nsmgr)
        {
        }

        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        public override async ValueTask ToXmlAsync(XmlWriter writer) 
        {
            await writer.WriteStartElementAsync(default, "GetWeatherDataResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

            await WriteXmlAttributesAsync(writer)
                .ConfigureAwait(false);

            await WriteXmlElementsAsync(writer)
                .ConfigureAwait(false);
            
            await writer.WriteEndElementAsync()
                .ConfigureAwait(false);
        }

        [JsonPropertyName("_t")]
        [XmlElement("_t")]
        public override string Type => "Actors/Weather/WeatherProvider/Responses/GetWeatherData";

        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append(nameof(GetWeatherDataResponseMessage));
            builder.Append(" { ");
            if (PrintMembers(builder))
                builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool Equals(GetWeatherDataResponseMessage? other)
        {
            return ReferenceEquals(this, other) || base.Equals(other);
        }

    }
}
#pragma warning restore 1591
