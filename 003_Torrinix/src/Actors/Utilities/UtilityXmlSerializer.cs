/*
 * Extension methods that read Utility values, single, optional or as arrays, from a child element
 * of an XmlElement, passing GetUtilityFromElement to the generic object readers as the per-element
 * callback. Each entry point replaces a missing prefix with "ns" and a missing namespace manager
 * with a default one before delegating. The per-element callback throws a JsonException holding
 * the text of the "pk" element rather than returning a Utility.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Utilities
{
  public static class UtilityXmlSerializer
  {
    /// <summary>
    /// Here the fallback manager is built from the prefix alone, while the property-based overloads
    /// map "ns" to the urn:ieee:std:2030.5:ns namespace also named on the Utility XmlType.
    /// </summary>
    public static Utility GetUtilityFromElement(
      this XmlElement xmlElement,
      string? defaultPrefix = default,
      XmlNamespaceManager? nsmgr = default
    )
    => throw new JsonException($"Invalid virtual discriminator: '{xmlElement.GetStringFromElement("pk", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"))}'.");

    /// <summary>
    /// The static lambda captures nothing and passes the resolved prefix and manager on to the
    /// per-element reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Utility GetUtilityFromElement(
      this XmlElement xmlElement, 
      string propertyName,
      string? defaultPrefix = default,
      XmlNamespaceManager? nsmgr = default
    )
    => xmlElement.GetObjectFromElement(
        propertyName,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
        static (XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager nsmgr) => xmlElement.GetUtilityFromElement(defaultPrefix, nsmgr));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Utility? TryGetUtilityFromElement(
      this XmlElement xmlElement,
      string propertyName,
      string? defaultPrefix = default,
      XmlNamespaceManager? nsmgr = default
    )
    => xmlElement.TryGetObjectFromElement(
        propertyName,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
        static (XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager nsmgr) => xmlElement.GetUtilityFromElement(defaultPrefix, nsmgr));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Utility> GetUtilityArrayFromElement(
      this XmlElement xmlElement,
      string propertyName,
      string? defaultPrefix = default,
      XmlNamespaceManager? nsmgr = default
    )
    => xmlElement.GetObjectArrayFromElement(
        propertyName,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
        static (XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager nsmgr) => xmlElement.GetUtilityFromElement(defaultPrefix, nsmgr));

    /// <summary>
    /// Same as GetUtilityArrayFromElement but built on TryGetObjectArrayFromElement; the declared
    /// return type is still non-nullable.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Utility> TryGetUtilityArrayFromElement(
      this XmlElement xmlElement,
      string propertyName,
      string? defaultPrefix = default,
      XmlNamespaceManager? nsmgr = default
    )
    => xmlElement.TryGetObjectArrayFromElement(
        propertyName,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
        static (XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager nsmgr) => xmlElement.GetUtilityFromElement(defaultPrefix, nsmgr));
  }
}
