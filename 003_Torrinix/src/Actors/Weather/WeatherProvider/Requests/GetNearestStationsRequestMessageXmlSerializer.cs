/*
 * Extension methods that read GetNearestStationsRequestMessage values from an XmlElement, whether
 * the element itself, a named child, or a list of children. A missing prefix falls back to "ns". A
 * missing namespace manager is built from "ns" and urn:ieee:std:2030.5:ns. Overloads that look up
 * by name give the resolved values and the single-element reader to shared helpers, so every item
 * ends in the record's internal XML constructor.
 */
namespace Torrinix.Actors.Weather.WeatherProvider.Requests;

using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

public static class GetNearestStationsRequestMessageXmlSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static GetNearestStationsRequestMessage GetGetNearestStationsRequestMessageFromElement(
    this XmlElement xmlElement,
      String? defaultPrefix = null,
      XmlNamespaceManager? nsmgr = null)
  {
    // The fallback matters here because the record's XML constructor takes a non-nullable manager.
    return new GetNearestStationsRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static GetNearestStationsRequestMessage GetGetNearestStationsRequestMessageFromElement(
             this XmlElement xmlElement,
      String propertyName,
      String? defaultPrefix = null,
      XmlNamespaceManager? nsmgr = null)
  {
    // The method group serves as the per-element factory, and the prefix and manager are resolved
    // once before the helper runs.
    return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetNearestStationsRequestMessageFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static GetNearestStationsRequestMessage? TryGetGetNearestStationsRequestMessageFromElement(
       this XmlElement xmlElement,
      String propertyName,
      String? defaultPrefix = null,
      XmlNamespaceManager? nsmgr = null)
  {
    return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetNearestStationsRequestMessageFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<GetNearestStationsRequestMessage> GetGetNearestStationsRequestMessageArrayFromElement(this XmlElement xmlElement,
      String propertyName,
      String? defaultPrefix = null,
      XmlNamespaceManager? nsmgr = null)
  {
    return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetNearestStationsRequestMessageFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<GetNearestStationsRequestMessage>? TryGetGetNearestStationsRequestMessageArrayFromElement(this XmlElement xmlElement,
      String propertyName,
      String? defaultPrefix = null,
      XmlNamespaceManager? nsmgr = null)
  {
    // This is the only array overload here with a nullable return.
    return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetNearestStationsRequestMessageFromElement);
  }
}
