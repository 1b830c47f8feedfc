using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// Serialize / deserialize extension methods for
/// <seealso cref="DeviceTelemetryNotificationMessage"/>.
/// </summary>
public static class DeviceTelemetryNotificationMessageXmlSerializer
{
  /// <summary>
  /// Create and return an instance of <seealso cref="DeviceTelemetryNotificationMessage"/> from
  /// the specified <paramref name="xmlElement">XML element</paramref>.
  /// </summary>
  /// <param name="xmlElement">XML element to copy.</param>
  /// <returns><see cref="DeviceTelemetryNotificationMessage"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static DeviceTelemetryNotificationMessage GetDeviceTelemetryNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

  /// <summary>
  /// Create and return an instance of nullable <seealso cref="DeviceTelemetryNotificationMessage"/> from
  /// the specified <paramref name="xmlElement">XML element</paramref>.
  /// </summary>
  /// <param name="xmlElement">XML element to copy.</param>
  /// <returns><see cref="DeviceTelemetryNotificationMessage"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static DeviceTelemetryNotificationMessage GetDeviceTelemetryNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDeviceTelemetryNotificationMessageFromElement);

  /// <summary>
  /// Try to create and return an instance of <seealso cref="DeviceTelemetryNotificationMessage"/>
  /// from the specified <paramref name="xmlElement">XML element</paramref>.
  /// </summary>
  /// <param name="xmlElement">XML element to copy.</param>
  /// <returns><see cref="DeviceTelemetryNotificationMessage"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static DeviceTelemetryNotificationMessage? TryGetDeviceTelemetryNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDeviceTelemetryNotificationMessageFromElement);

  /// <summary>
  /// Create and return an instance of <seealso cref="DeviceTelemetryNotificationMessage"/> collection
  /// from the specified <paramref name="xmlElement">XML element</paramref>.
  /// </summary>
  /// <param name="xmlElement">XML element to copy.</param>
  /// <returns><see cref="DeviceTelemetryNotificationMessage"/> collection.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<DeviceTelemetryNotificationMessage?>? GetDeviceTelemetryNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDeviceTelemetryNotificationMessageFromElement);

  /// <summary>
  /// Try to create and return an instance of <seealso cref="DeviceTelemetryNotificationMessage"/>
  /// collection from the specified <paramref name="xmlElement">XML element</paramref>.
  /// </summary>
  /// <param name="xmlElement">XML element to copy.</param>
  /// <returns><see cref="DeviceTelemetryNotificationMessage"/> collection.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<DeviceTelemetryNotificationMessage?>? TryGetDeviceTelemetryNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDeviceTelemetryNotificationMessageFromElement);
}
