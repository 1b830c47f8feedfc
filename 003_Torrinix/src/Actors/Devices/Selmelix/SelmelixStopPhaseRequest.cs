/*
 * Immutable request holding a ChargingTargetType and an optional ITriggerSource, read from JSON or
 * XML and written back to both with target first, then triggerSource. Target is read and written
 * with required enum calls, while triggerSource uses Try reads and Safe writes, so a request may
 * carry no trigger source. ToXmlAsync wraps the children in an element named after the type in the
 * urn:ieee:std:2030.5:ns namespace. No Equals is declared, so the record's default member-wise
 * equality applies.
 */
using System;

using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using  System.Text.Json.Serialization;


namespace Torrinix.Actors.Devices.Selmelix
{
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(SelmelixStopPhaseRequest))]
    public sealed record SelmelixStopPhaseRequest : ISelmelixStopPhaseRequest
    {
        internal SelmelixStopPhaseRequest(JsonElement json)
        {
            // Target uses a Get call, unlike the trigger source, so the reader's required-value
            // rules apply to it.
            Target = json.GetChargingTargetType("target");

            // The trigger source is optional: TryGet permits a null result, which the nullable
            // property accepts.
            TriggerSource = json.TryGetTriggerSource("triggerSource");

        }

        /// <summary>
        /// Unlike the forecast request above, no serializer class for this type appears here to
        /// supply a default prefix, so null reaches the fallback inside this constructor.
        /// </summary>
        internal SelmelixStopPhaseRequest(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager nsmgr)
        {

            // Both children are looked up with the supplied default prefix, or an empty prefix
            // when none is given.
            Target = xmlElement.GetChargingTargetTypeFromElement("target", defaultPrefix ?? "", nsmgr);

            TriggerSource = xmlElement.TryGetTriggerSourceFromElement("triggerSource", defaultPrefix ?? "", nsmgr);

        }
        
        /// <summary>
        /// triggerSource defaults to null, so new SelmelixStopPhaseRequest(target) builds a request
        /// with no trigger source.
        /// </summary>
        public SelmelixStopPhaseRequest
               (ChargingTargetType target, ITriggerSource? triggerSource = null)
        {
            Target = target;
            TriggerSource = triggerSource;
        }
        
        private readonly ChargingTargetType target;

        [JsonPropertyName("target")]
        [XmlElement("target")]
        public ChargingTargetType Target
        {
            get => target;
            init => target = value;
        }
        

        private readonly ITriggerSource? triggerSource;

        [JsonPropertyName("triggerSource")]
        [XmlElement("triggerSource")]
        public ITriggerSource? TriggerSource
        {
            get => triggerSource;
            init => triggerSource = value;
        }

        /// <inheritdoc />
        public void ToJson(Utf8JsonWriter writer)
        {

            writer.WriteStringEnum("target", Target);
            

            // The nullable TriggerSource goes through SafeWriteObject, not the plain writer used
            // for required fields.
            writer.SafeWriteObject("triggerSource", TriggerSource);
            
        }

        /// <inheritdoc />
        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(default, nameof(SelmelixStopPhaseRequest), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes must precede child elements on an XmlWriter; WriteXmlAttributesAsync
            // writes none here, but the call order is kept.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <inheritdoc />
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            // Returns a completed ValueTask, because this type writes no XML attributes.
            return default;
        }

        /// <inheritdoc />
        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {

            await writer.WriteStringEnumToElementAsync("target", null, null, Target).ConfigureAwait(false);
            

            // Null prefix and namespace are passed here as well. The optional trigger source goes
            // through the Safe variant, matching ToJson.
            await writer.SafeWriteObjectToElementAsync("triggerSource", null, null, TriggerSource).ConfigureAwait(false);
            
        }
    }
}
