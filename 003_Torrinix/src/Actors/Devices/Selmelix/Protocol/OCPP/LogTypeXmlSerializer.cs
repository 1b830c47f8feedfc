/*
 * Reads LogType values from XML child elements or attributes by forwarding to generic string-enum
 * helpers. Every overload that takes a prefix replaces a null defaultPrefix with "ns" before
 * forwarding, so a caller passing null gets the same lookup as one passing "ns". The namespace
 * manager is passed through unchanged, and the caller must always supply one.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>Contains extension methods for converting <see cref="XmlElement"/> to a <see cref="LogType"/>.</summary>
public static class LogTypeXmlSerializer
{
  /// <summary>
  /// Passes no name, prefix or namespace manager, unlike every other overload here.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static LogType GetLogTypeFromElement(this XmlElement element) => element.GetStringEnumFromElement<LogType>();

  /// <summary>
  /// With defaultPrefix null and propertyName "logType", the helper is called with ("logType",
  /// "ns", nsmgr); any non-null prefix is forwarded as given.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static LogType GetLogTypeFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    => element.GetStringEnumFromElement<LogType>(propertyName, defaultPrefix ?? "ns", nsmgr);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static LogType? TryGetLogTypeFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    => element.TryGetStringEnumFromElement<LogType>(propertyName, defaultPrefix ?? "ns", nsmgr);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<LogType> GetLogTypeArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    => element.GetStringEnumArrayFromElement<LogType>(propertyName, defaultPrefix ?? "ns", nsmgr);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<LogType>? TryGetLogTypeArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    => element.TryGetStringEnumArrayFromElement<LogType>(propertyName, defaultPrefix ?? "ns", nsmgr);

  /// <summary>
  /// The attribute overloads mirror the element ones but read propertyName from an attribute of
  /// this element, with the same "ns" fallback.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static LogType GetLogTypeFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    => element.GetStringEnumFromAttribute<LogType>(propertyName, defaultPrefix ?? "ns", nsmgr);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static LogType? TryGetLogTypeFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    => element.TryGetStringEnumFromAttribute<LogType>(propertyName, defaultPrefix ?? "ns", nsmgr);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<LogType> GetLogTypeArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    => element.GetStringEnumArrayFromAttribute<LogType>(propertyName, defaultPrefix ?? "ns", nsmgr);

  /// <summary>
  /// Returns a nullable list, unlike GetLogTypeArrayFromAttribute, so a null result has to be
  /// checked.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<LogType>? TryGetLogTypeArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    => element.TryGetStringEnumArrayFromAttribute<LogType>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
