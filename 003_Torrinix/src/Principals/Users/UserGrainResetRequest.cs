/*
 * Carries a single Guid and converts it to and from JSON and XML: the internal constructors read
 * an "id" value from a parsed JSON object or XML element, and ToJson or ToXmlAsync write the same
 * value back under that name.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Principals.Users; 

[XmlType(TypeName = "UserGrainResetRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record UserGrainResetRequest :
  IUserGrainResetRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize {
  public UserGrainResetRequest(Guid id) {
    Id = id;
  }

  internal UserGrainResetRequest(JsonElement json) {
    Id = json.GetGuid("id");
  }

  internal UserGrainResetRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) {
    Id = xmlElement.GetGuidFromElement("id", defaultPrefix, nsmgr);
  }

  public void ToJson(Utf8JsonWriter writer) {
    writer.WriteGuid("id", Id);
  }

  /// <summary>
  /// Attributes must be written right after the start tag and before any child element, so the
  /// attribute step runs before the element step.
  /// </summary>
  public async ValueTask ToXmlAsync(XmlWriter writer) {
    await writer.WriteStartElementAsync(null, "UserGrainResetRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  /// <summary>
  /// There are no attributes, so this returns an already completed ValueTask.
  /// </summary>
  public ValueTask WriteXmlAttributesAsync(XmlWriter writer) {
    return default;
  }

  public async ValueTask WriteXmlElementsAsync(XmlWriter writer) {
    await writer.WriteGuidToElementAsync("id", null, null, Id).ConfigureAwait(false);
  }

  [JsonPropertyName("id")]
  [XmlElement("id")]
  public Guid Id {
    get;
    init;
  }
}
