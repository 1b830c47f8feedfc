using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;
public static class SelmelixEventAvailabilityScheduleXmlSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static SelmelixEventAvailabilitySchedule GetSelmelixEventAvailabilityScheduleFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => new SelmelixEventAvailabilitySchedule(xmlElement, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static SelmelixEventAvailabilitySchedule GetSelmelixEventAvailabilityScheduleFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetSelmelixEventAvailabilityScheduleFromElement);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static SelmelixEventAvailabilitySchedule? TryGetSelmelixEventAvailabilityScheduleFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetSelmelixEventAvailabilityScheduleFromElement);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<SelmelixEventAvailabilitySchedule> GetSelmelixEventAvailabilityScheduleArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetSelmelixEventAvailabilityScheduleFromElement);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<SelmelixEventAvailabilitySchedule> TryGetSelmelixEventAvailabilityScheduleArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetSelmelixEventAvailabilityScheduleFromElement);
}
