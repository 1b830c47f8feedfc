/*
 * Static extension methods read TariffConfiguration values from an XmlElement, either from the
 * element itself or from a named child, as one value or as a list. Every overload fills in "ns" as
 * the prefix when none is given. When no namespace manager is passed, each overload builds one
 * from the element that binds "ns" to the 2030.5 namespace, so queries with default arguments
 * resolve against that namespace. The named-child, optional and array variants delegate to the
 * generic object and array helpers. They pass the element-level overload as the per-item parser,
 * so each matched child is built the same way as a directly parsed element.
 */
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
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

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

  /// <summary>
  /// Uses the same prefix, manager and parser as the named-child reader but calls
  /// TryGetObjectFromElement instead of GetObjectFromElement, so what comes back for an absent
  /// child is decided by that helper.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static TariffConfiguration TryGetTariffConfigurationFromElement(this System.Xml.XmlElement xmlElement, string propertyName
    , string? defaultPrefix = null
    , XmlNamespaceManager nsmgr = null!)
    => xmlElement.TryGetObjectFromElement(propertyName
      , defaultPrefix ?? "ns"
      , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
      , GetTariffConfigurationFromElement);

  /// <summary>
  /// Each matching child is parsed through the element-level overload, and the list is whatever
  /// GetObjectArrayFromElement builds from those results.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<TariffConfiguration> GetTariffConfigurationArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName
    , string? defaultPrefix = null
    , XmlNamespaceManager nsmgr = null!)
    => xmlElement.GetObjectArrayFromElement(propertyName
      , defaultPrefix ?? "ns"
      , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
      , GetTariffConfigurationFromElement);

  /// <summary>
  /// Mirrors the array reader but goes through TryGetObjectArrayFromElement, pairing with the
  /// single-item Try variant above.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<TariffConfiguration> TryGetTariffConfigurationArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName
    , string? defaultPrefix = null
    , XmlNamespaceManager nsmgr = null!)
    => xmlElement.TryGetObjectArrayFromElement(propertyName
      , defaultPrefix ?? "ns"
      , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
      , GetTariffConfigurationFromElement);
}
