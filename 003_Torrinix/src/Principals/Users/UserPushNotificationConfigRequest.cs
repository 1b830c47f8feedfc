/*
 * Holds a list of EventCategory values and converts it to and from JSON and XML under the name
 * "pushNotificationConfigs". Because the property is a list, the record's equality and hash code
 * are overridden so that they compare list contents rather than list references.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Collections.Immutable;

namespace Torrinix.Principals.Users; 

[XmlType(TypeName = "UserPushNotificationConfigRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record UserPushNotificationConfigRequest :
  IUserPushNotificationConfigRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize {
  /// <summary>
  /// ToImmutableArray copies the input, so later changes to the caller's collection do not reach
  /// this request.
  /// </summary>
  public UserPushNotificationConfigRequest(IEnumerable<EventCategory> pushNotificationConfigs) {
    PushNotificationConfigs = pushNotificationConfigs.ToImmutableArray();
  }

  internal UserPushNotificationConfigRequest(JsonElement json) {
    PushNotificationConfigs = json.GetEventCategoryArray("pushNotificationConfigs");
  }

  internal UserPushNotificationConfigRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) {
    PushNotificationConfigs = xmlElement
      .GetEventCategoryArrayFromElement("pushNotificationConfigs", "", nsmgr);
  }

  public void ToJson(Utf8JsonWriter writer) {
    writer.WriteStringEnumArray("pushNotificationConfigs", PushNotificationConfigs);
  }

  public async ValueTask ToXmlAsync(XmlWriter writer) {
    await writer.WriteStartElementAsync(null, "UserPushNotificationConfigRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  /// <summary>
  /// There are no attributes, so an already completed ValueTask is returned.
  /// </summary>
  public ValueTask WriteXmlAttributesAsync(XmlWriter writer) {
    return default;
  }

  public async ValueTask WriteXmlElementsAsync(XmlWriter writer) {
    await writer.WriteStringEnumArrayToElementAsync<EventCategory>("pushNotificationConfigs", null, null, PushNotificationConfigs).ConfigureAwait(false);
  }

  [JsonPropertyName("pushNotificationConfigs")]
  [XmlElement("pushNotificationConfigs")]
  public IReadOnlyList<EventCategory> PushNotificationConfigs {
    get;
    init;
  }

  /// <summary>
  /// The synthesized record equality would compare the list by reference, so two requests holding
  /// equal categories in separate lists would differ; this compares the sequences instead.
  /// </summary>
  public bool Equals(UserPushNotificationConfigRequest? other) =>
    other is not null &&
    PushNotificationConfigs.AreSequenceEqual(other.PushNotificationConfigs, null);

  /// <summary>
  /// Hashes the sequence contents rather than the list instance, so it stays consistent with
  /// Equals.
  /// </summary>
  public override int GetHashCode() =>
    PushNotificationConfigs.GetSequentalHashCode();
}
