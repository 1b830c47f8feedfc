/*
 * A tariff record that adds no fields or behavior of its own: each constructor forwards all its
 * arguments unchanged to TariffDefinition, which holds and parses the data. The XmlType attribute
 * places it under the IEEE 2030.5 namespace.
 */
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
namespace Torrinix.Actors.Tariffs;
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "Tariff")]
public sealed record Tariff : TariffDefinition, ITariff, ITariffDefinition, IGraphSerializable, IXmlSerialize, IJsonSerialize {
  public Tariff(long startDate, string tariffName, string utilityName, string country = null, string description = null, long? endDate = null, string energyComments = null, string energyRateStructureJson = null, string energyWeekdayScheduleJson = null, string energyWeekendScheduleJson = null, string label = null, string revisions = null, TariffSource? source = null, string tariffJson = null, string uri = null, string uriSource = null, string uriSourceFile = null, string userCreatorId = null)
    : base(startDate, tariffName, utilityName, country, description, endDate, energyComments, energyRateStructureJson, energyWeekdayScheduleJson, energyWeekendScheduleJson, label, revisions, source, tariffJson, uri, uriSource, uriSourceFile, userCreatorId) {
  }

  /// <summary>
  /// Reached through TariffJsonSerializer.GetTariff.
  /// </summary>
  internal Tariff(JsonElement json) : base(json) {
  }

  /// <summary>
  /// Reached through TariffXmlSerializer.GetTariffFromElement, which defaults the prefix to "ns"
  /// and builds a 2030.5 namespace manager when none is given.
  /// </summary>
  internal Tariff(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) {
  }
}
