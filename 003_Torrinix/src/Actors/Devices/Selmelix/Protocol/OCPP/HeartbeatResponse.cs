/*
 * Carries a single timestamp returned for a heartbeat and converts it to and from JSON, XML and a
 * debug string. All three constructors end by setting CurrentTime. ToJson, WriteXmlElementsAsync
 * and PrintMembers each read the value back under the name currentTime or CurrentTime. ToXmlAsync
 * wraps the value in a HeartbeatResponse element in the 2030.5 namespace, running the empty
 * attribute step before the child element as XmlWriter requires.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
    using JsonProperty = System.Text.Json.Serialization.JsonPropertyNameAttribute;
    using XmlProperty = System.Xml.Serialization.XmlElementAttribute;
    /// <summary>
    /// Response to HeartBeat request.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "HeartbeatResponse", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record HeartbeatResponse 
        : IHeartbeatResponse, IXmlSerialize, IGraphSerializable, IJsonSerialize
    {
        /// <summary>
        /// This is the only state. DateTimeOffset equality compares the UTC instant, so two
        /// responses holding 12:00+02:00 and 10:00+00:00 are equal records even though their
        /// offsets differ.
        /// </summary>
        private readonly System.DateTimeOffset _currentTime;

        [JsonProperty("currentTime")]
        [XmlProperty("currentTime")]
        public System.DateTimeOffset CurrentTime { get => _currentTime; 
            init => _currentTime = value;
        }

        /// <summary>
        /// Creates a <see cref="HeartbeatResponse"/> instance
        /// </summary>
        /// <param name="currentTime">A <see cref="System.DateTimeOffset"/> instance representing the <see cref="currentTime">currentTime</see> property.</param>
        public HeartbeatResponse(System.DateTimeOffset currentTime)
        {
            CurrentTime = currentTime;
        }

        /// <summary>
        /// Creates a <see cref="HeartbeatResponse"/> instance
        /// </summary>
        /// <param name="json">The JsonElement containing <see cref="HeartbeatResponse"/></param>
        internal HeartbeatResponse(JsonElement json)
        {
            // No fallback value is supplied here, so an absent currentTime is handled however
            // GetDateTimeOffset handles it.
            CurrentTime = json.GetDateTimeOffset("currentTime");
        }

        /// <summary>
        /// Creates a <see cref="HeartbeatResponse"/> instance
        /// </summary>
        /// <param name="xmlElement">The XML element containing <see cref="HeartbeatResponse"/></param>
        internal HeartbeatResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            CurrentTime = xmlElement.GetDateTimeOffsetFromElement("currentTime", defaultPrefix, nsmgr);
        }

        /// <summary>
        /// Writes only the property, so the caller must open and close the surrounding JSON object.
        /// </summary>
        public void ToJson(Utf8JsonWriter writer)
        {
            writer.WriteDateTimeOffset("currentTime", CurrentTime);
        }

        /// <inheritdoc/>
        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The start element must come before the attribute and child steps, and the end
            // element must come after them.
            await writer.WriteStartElementAsync(null, "HeartbeatResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(continueOnCapturedContext: false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
            await writer.WriteEndElementAsync().ConfigureAwait(continueOnCapturedContext: false);
        }

        /// <inheritdoc/>
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            // The response has no attributes, so this returns a completed ValueTask.
            return default;
        }

        /// <inheritdoc/>
        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await writer.WriteDateTimeOffsetToElementAsync("currentTime", default, default, CurrentTime).ConfigureAwait(continueOnCapturedContext: false);
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            // The output looks like HeartbeatResponse { CurrentTime = <time> }, because
            // PrintMembers always returns true and the trailing space is always added.
            StringBuilder builder = new StringBuilder();
            builder.Append(nameof(HeartbeatResponse));
            builder.Append(@" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        private bool PrintMembers(StringBuilder builder)
        {
            RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append(@"CurrentTime = ");
            // Uses the current culture's format, so the text is for display and may differ from
            // the JSON and XML forms.
            builder.Append(CurrentTime.ToString());
            return true;
        }
    }
}
