/*
 * Extension methods that read Station values out of an XmlElement, either from the element itself
 * or from a named child property, as one value or as a list, with Try variants whose return types
 * are nullable. Every overload replaces a missing prefix with "ns" and a missing namespace manager
 * with one built by DefaultNamespaceManager("ns"). The element overload then calls the Station XML
 * constructor directly, and the named-property overloads pass that overload to the generic element
 * helpers as the per-item reader.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Weather.WeatherProvider;

#region Xml Serializer

public static class StationXmlSerializer
{
  #region Get

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Station GetStationFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // If a caller passes its own defaultPrefix but no nsmgr, the manager is still built for "ns",
    // so a caller using another prefix should also pass a manager that binds it.
    return new Station(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns"));
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Station GetStationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
    XmlNamespaceManager? nsmgr = null)
  {
    return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns"), GetStationFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Station? TryGetStationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
    XmlNamespaceManager? nsmgr = null)
  {
    return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns"),
      GetStationFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<Station> GetStationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
    XmlNamespaceManager? nsmgr = null)
  {
    // The plain list form returns a non-nullable IReadOnlyList, while its Try counterpart below
    // declares a nullable one.
    return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns"),
      GetStationFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<Station>? TryGetStationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
    XmlNamespaceManager? nsmgr = null)
  {
    return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns"),
      GetStationFromElement);
  }

  #endregion Get
}

#endregion Xml Serializer
