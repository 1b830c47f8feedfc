/*
 * A virtual actor record that adds one string, ExecutionTimeUTC, to what VirtualActor carries.
 * Each construction path, whether direct, JSON or XML, lets the base class fill the shared fields
 * first and then sets ExecutionTimeUTC. Each writer calls the base writer before adding that
 * field, so it always follows the inherited content. The Type override supplies a fixed "pk" value
 * for this kind.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Tariffs;
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "TariffManagement")]
public sealed record TariffManagement : VirtualActor, ITariffManagement, IVirtualActor, IVertex, IResource, IGraphSerializable, IXmlSerialize, IJsonSerialize, IVirtualActorDefinition, IOwnedVertex, ITariffManagementDefinition {
  /// <summary>
  /// ExecutionTimeUTC is stored as given, with no parsing or check of its format.
  /// </summary>
  public TariffManagement(string executionTimeUTC, Guid id, string name, Guid ownerId, string description = null, IEnumerable<string> hashTags = null, bool? isRemoved = null, DateTimeOffset? removedDate = null, IRoleScopes roleScopes = null)
    : base(id, name, ownerId, description, hashTags, isRemoved, removedDate, roleScopes) {
    ExecutionTimeUTC = executionTimeUTC;
  }

  internal TariffManagement(JsonElement json) : base(json) {
    // Read under the same lower-camel name that ToJson writes, so a written record reads back
    // under the same key.
    ExecutionTimeUTC = json.GetString("executionTimeUTC");
  }

  internal TariffManagement(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) {
    ExecutionTimeUTC = xmlElement.GetStringFromElement("executionTimeUTC", defaultPrefix, nsmgr);
  }

  public override void ToJson(Utf8JsonWriter writer) {
    base.ToJson(writer);
    writer.WriteString("executionTimeUTC", ExecutionTimeUTC);
  }

  public override async ValueTask ToXmlAsync(XmlWriter writer) {
    // Opens the element in the 2030.5 namespace. Attributes are written before child elements
    // because an XmlWriter cannot add attributes once element content has started.
    await writer.WriteStartElementAsync(null, "TariffManagement", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  public override async ValueTask WriteXmlElementsAsync(XmlWriter writer) {
    await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteStringToElementAsync("executionTimeUTC", null, null, ExecutionTimeUTC).ConfigureAwait(false);
  }

  [JsonPropertyName("pk")]
  [XmlElement("pk")]
  public override string Type => "Actors/Tariffs/TariffManagement";

  [JsonPropertyName("executionTimeUTC")]
  [XmlElement("executionTimeUTC")]
  public string ExecutionTimeUTC { get; init; }
}
