using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;
public static class DegradedStatusXmlSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static DegradedStatus GetDegradedStatusFromElement(this XmlElement element)
    => element.GetStringEnumFromElement<DegradedStatus>();

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static DegradedStatus GetDegradedStatusFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    => element.GetStringEnumFromElement<DegradedStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static DegradedStatus? TryGetDegradedStatusFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    => element.TryGetStringEnumFromElement<DegradedStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<DegradedStatus> GetDegradedStatusArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    => element.GetStringEnumArrayFromElement<DegradedStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<DegradedStatus> TryGetDegradedStatusArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    => element.TryGetStringEnumArrayFromElement<DegradedStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static DegradedStatus GetDegradedStatusFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    => element.GetStringEnumFromAttribute<DegradedStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static DegradedStatus? TryGetDegradedStatusFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    => element.TryGetStringEnumFromAttribute<DegradedStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<DegradedStatus> GetDegradedStatusArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    => element.GetStringEnumArrayFromAttribute<DegradedStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<DegradedStatus> TryGetDegradedStatusArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    => element.TryGetStringEnumArrayFromAttribute<DegradedStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
