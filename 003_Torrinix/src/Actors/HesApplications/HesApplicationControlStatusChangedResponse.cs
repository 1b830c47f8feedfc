/*
 * A response that carries an IControlStatus under the key and element name "data", while
 * HesApplicationResponse handles the shared response fields. Each constructor and writer calls the
 * base first and then adds data, so the base fields come before data in both JSON and XML output.
 * Type is fixed to ControlStatusChanged and is not stored.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "HesApplicationControlStatusChangedResponse")]
/// <inheritdoc cref="IHesApplicationControlStatusChangedResponse"/>
public sealed record HesApplicationControlStatusChangedResponse : HesApplicationResponse, IHesApplicationControlStatusChangedResponse
{
   public HesApplicationControlStatusChangedResponse(IControlStatus controlStatus, Guid installationId) : base(installationId)
   {
      ControlStatus = controlStatus;
   }

   internal HesApplicationControlStatusChangedResponse(JsonElement json) : base(json)
   {
      ControlStatus = json.GetControlStatus("data");
   }

   internal HesApplicationControlStatusChangedResponse(
      XmlElement xmlElement, 
      string defaultPrefix, 
      XmlNamespaceManager nsmgr) : base(
         xmlElement, 
         defaultPrefix, 
         nsmgr)
   {
      // Here data is looked up with an empty prefix rather than defaultPrefix, while the base
      // constructor receives defaultPrefix.
      ControlStatus = xmlElement.GetControlStatusFromElement("data", "", nsmgr);
   }

   public override void ToJson(Utf8JsonWriter writer)
   {
      base.ToJson(writer);

      // Runs after base.ToJson, so data follows the base properties inside the same object that
      // the caller has opened.
      writer.WriteObject("data", ControlStatus);
   }

   public override async ValueTask ToXmlAsync(XmlWriter writer)
   {
      // Writes its own root element instead of calling base.ToXmlAsync. GetType().Name gives
      // "HesApplicationControlStatusChangedResponse" because the record is sealed, and the
      // attribute step is inherited from the base.
      await writer.WriteStartElementAsync(null, GetType().Name, "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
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
   public IControlStatus ControlStatus { get; init; }

   [JsonPropertyName("type")]
   [XmlElement("type")]
   public override HesApplicationResponseType Type => HesApplicationResponseType.ControlStatusChanged;
}
