/*
 * Carries a changed control status for an installation as a request, adding a "data" payload to
 * the fields kept by HesApplicationRequest. Every path in or out handles the base part first and
 * the control status second. The JSON and XML constructors call the base constructor before
 * reading "data", and ToJson and WriteXmlElementsAsync emit base content before "data". The Type
 * property fixes the request kind to ControlStatusChanged, so neither callers nor input can set
 * it.
 */
using System;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using System.Text.Json;
using System.Xml;
using System.Threading.Tasks;
using Torrinix.Graph;
using Torrinix.Text.Json;
using Torrinix.Actors.Devices.Selmelix.Controls;

namespace Torrinix.Actors.HesApplications
{
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "HesApplicationControlStatusChangedRequest")]
    public sealed record HesApplicationControlStatusChangedRequest : HesApplicationRequest, IHesApplicationControlStatusChangedRequest
    {
        
        /// <summary>
        /// The installation id goes to the base record; only the control status is kept here.
        /// </summary>
        public HesApplicationControlStatusChangedRequest(global::Torrinix.Actors.Devices.Selmelix.Controls.IControlStatus controlStatus, global::System.Guid installationId) : base(installationId)
        {
            this.ControlStatus = controlStatus;
        }

        internal HesApplicationControlStatusChangedRequest(JsonElement json) : base(json)
        {
            ControlStatus = json.GetControlStatus("data");
        }

        internal HesApplicationControlStatusChangedRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
        {
            ControlStatus = xmlElement.GetControlStatusFromElement("data", "", nsmgr);
        }

        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
            writer.WriteObject("data", ControlStatus);
        }

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // Uses this record's own element name in the 2030.5 namespace, then reuses the
            // inherited attribute writer before writing the elements.
            await writer.WriteStartElementAsync(null, "HesApplicationControlStatusChangedRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);

            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);

            await writer.WriteObjectToElementAsync("data", null, null, ControlStatus).ConfigureAwait(false);
        }

        [JsonPropertyName("data")]
        [XmlElement("data")]
        public global::Torrinix.Actors.Devices.Selmelix.Controls.IControlStatus ControlStatus
        {
            get;
            init;
        }

        [JsonPropertyName("type")]
        [XmlElement("type")]
        public override HesApplicationRequestType Type => HesApplicationRequestType.ControlStatusChanged;
    }
}
