/*
 * Extension methods that read AddWeatherStationNotificationMessage values from an XmlElement,
 * whether the element itself, a named child, or a list of children. When the caller gives no
 * prefix, every overload falls back to "ns". When the caller gives no namespace manager, every
 * overload builds one from "ns" and urn:ieee:std:2030.5:ns. Lookups by name hand the resolved
 * prefix and manager, plus the single-element reader, to shared helpers, so all parsing ends in
 * the record's internal XML constructor.
 */
namespace Torrinix.Actors.Weather.WeatherProvider.Requests;

using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

public static class AddWeatherStationNotificationMessageXmlSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddWeatherStationNotificationMessage GetAddWeatherStationNotificationMessageFromElement(
    this XmlElement xmlElement,
      string? defaultPrefix = null,
      XmlNamespaceManager? nsmgr = null)
  {
    // Caller values win over the defaults, so a document with a different prefix can still be read
    // by passing its own manager.
    return new AddWeatherStationNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddWeatherStationNotificationMessage GetAddWeatherStationNotificationMessageFromElement(
             this XmlElement xmlElement,
      string propertyName,
      string? defaultPrefix = null,
      XmlNamespaceManager? nsmgr = null)
  {
    // The method group is passed as the per-element factory, and the defaults are resolved once
    // here before the helper calls it.
    return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddWeatherStationNotificationMessageFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddWeatherStationNotificationMessage? TryGetAddWeatherStationNotificationMessageFromElement(
       this XmlElement xmlElement,
      string propertyName,
      string? defaultPrefix = null,
      XmlNamespaceManager? nsmgr = null)
  {
    return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddWeatherStationNotificationMessageFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddWeatherStationNotificationMessage> GetAddWeatherStationNotificationMessageArrayFromElement(this XmlElement xmlElement,
      string propertyName,
      string? defaultPrefix = null,
      XmlNamespaceManager? nsmgr = null)
  {
    return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddWeatherStationNotificationMessageFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddWeatherStationNotificationMessage>? TryGetAddWeatherStationNotificationMessageArrayFromElement(this XmlElement xmlElement,
      string propertyName,
      string? defaultPrefix = null,
      XmlNamespaceManager? nsmgr = null)
  {
    // The Try array form has a nullable return, unlike the Get array form above, which returns a
    // non-null list.
    return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddWeatherStationNotificationMessageFromElement);
  }
}
