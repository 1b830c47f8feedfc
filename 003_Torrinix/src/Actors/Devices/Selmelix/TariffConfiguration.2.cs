using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Text.Json;
using System.Xml;
using System.Text.Json.Serialization;
using Torrinix.Graph;
using Torrinix.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Tariff settings: a currency, a fixed price per unit of energy, and two lists of rates. Only XML
/// reading and writing is shown here; there is no JSON constructor or ToJson in this type.
/// </summary>
[XmlType(TypeName = "TariffConfiguration", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record TariffConfiguration : ITariffConfiguration
{
  /// <inheritdoc/>
  [XmlElement("currency")]
  [JsonPropertyName("currency")]
  public string Currency { get; init; }

  /// <inheritdoc/>
  [XmlElement("fixedCostPerEnergy")]
  [JsonPropertyName("fixedCostPerEnergy")]
  public InstrumentedPrice FixedCostPerEnergy { get; init; }

  /// <inheritdoc/>
  [XmlElement("baseRates")]
  [JsonPropertyName("baseRates")]
  public IReadOnlyList<TariffRate> BaseRates { get; init; } = Array.Empty<TariffRate>();

  /// <inheritdoc/>
  [XmlElement("variableRates")]
  [JsonPropertyName("variableRates")]
  public IReadOnlyList<TariffRate> VariableRates { get; init; } = Array.Empty<TariffRate>();


  #region XML

  /// <summary>
  /// Deserializes an instance from an Xml element.
  /// </summary>
  /// <param name="xmlElement">The containing element.</param>
  internal TariffConfiguration(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
  {
    // Currency and fixed cost are looked up with defaultPrefix, but both rate lists use an empty
    // prefix. Keep each lookup as written so the element names still match.
    Currency = xmlElement.GetStringFromElement("currency", defaultPrefix, nsmgr);
    FixedCostPerEnergy = xmlElement.GetInstrumentedPriceFromElement("fixedCostPerEnergy", defaultPrefix, nsmgr);
    // When this constructor runs, the result of the array helper replaces the empty-array default
    // from the property initializer.
    BaseRates = xmlElement.GetTariffRateArrayFromElement("baseRates", "", nsmgr);
    VariableRates = xmlElement.GetTariffRateArrayFromElement("variableRates", "", nsmgr);
  }

  /// <inheritdoc/>
  public async ValueTask ToXmlAsync(XmlWriter writer)
  {
    // A null prefix leaves prefix choice to the writer. The element is still qualified with the
    // 2030.5 namespace.
    await writer.WriteStartElementAsync(null,"TariffConfiguration", "urn:ieee:std:2030.5:ns")
      .ConfigureAwait(false);
    // Attributes must be emitted before child elements, so this call has to come directly after
    // the start tag.
    await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  /// <inheritdoc/>
  public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
  {



    // There are no XML attributes for this type. The method completes synchronously, and it exists
    // so all models share one writer shape.
    return (ValueTask)ValueTask.CompletedTask;
  }

  /// <inheritdoc/>
  public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
  {
    // Children are written in the order currency, fixedCostPerEnergy, baseRates, variableRates.
    // Schema-ordered readers expect this sequence.
    await writer.WriteStringToElementAsync("currency", default, default, Currency)
      .ConfigureAwait(false);
    // The fixed cost goes through the serializable-object path, while the rate lists use the
    // object-array path.
    await writer.WriteSerializableObjectToElementAsync("fixedCostPerEnergy", default, default, FixedCostPerEnergy)
      .ConfigureAwait(false);
    await writer.WriteObjectArrayToElementAsync("baseRates", default, default, BaseRates)
      .ConfigureAwait(false);
    await writer.WriteObjectArrayToElementAsync("variableRates", default, default, VariableRates)
      .ConfigureAwait(false);
  }

  #endregion

}


/// <summary>
/// XML read helpers. A missing prefix defaults to "ns", and a missing manager to one that maps "ns"
/// to the 2030.5 namespace.
/// </summary>
public static class TariffConfigurationXmlSerializer
{
  /// <summary>
  /// Parses the passed element directly as the tariff configuration.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static TariffConfiguration GetTariffConfigurationFromElement(this System.Xml.XmlElement xmlElement
    , string? defaultPrefix = null
    , XmlNamespaceManager nsmgr = null!)
    => new(xmlElement
      , defaultPrefix ?? "ns"
      , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

  /// <summary>
  /// Parses a named child. This method is also passed as the per-item parser to the object and
  /// array helpers below.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static TariffConfiguration GetTariffConfigurationFromElement(this System.Xml.XmlElement xmlElement, string propertyName
    , string? defaultPrefix = null
    , XmlNamespaceManager nsmgr = null!)
    => xmlElement.GetObjectFromElement(propertyName
      , defaultPrefix ?? "ns"
      , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
      , GetTariffConfigurationFromElement);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static TariffConfiguration TryGetTariffConfigurationFromElement(this System.Xml.XmlElement xmlElement, string propertyName
    , string? defaultPrefix = null
    , XmlNamespaceManager nsmgr = null!)
    => xmlElement.TryGetObjectFromElement(propertyName
      , defaultPrefix ?? "ns"
      , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
      , GetTariffConfigurationFromElement);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<TariffConfiguration> GetTariffConfigurationArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName
    , string? defaultPrefix = null
    , XmlNamespaceManager nsmgr = null!)
    => xmlElement.GetObjectArrayFromElement(propertyName
      , defaultPrefix ?? "ns"
      , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
      , GetTariffConfigurationFromElement);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<TariffConfiguration> TryGetTariffConfigurationArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName
    , string? defaultPrefix = null
    , XmlNamespaceManager nsmgr = null!)
    => xmlElement.TryGetObjectArrayFromElement(propertyName
      , defaultPrefix ?? "ns"
      , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
      , GetTariffConfigurationFromElement);
}
