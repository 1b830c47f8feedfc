using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix;

namespace Torrinix.Actors.Devices;

/// <summary>
/// Represents a device telemetry XML serializer.
/// </summary>
public static class DeviceTelemetryXmlSerializer
{
  /// <summary>
  /// Gets the device telemetry from an element.
  /// </summary>
  /// <param name="xmlElement">The XML element.</param>
  /// <param name="defaultPrefix">The default namespace prefix.</param>
  /// <param name="nsmgr">The namespace manager.</param>
  /// <returns>The device telemetry.</returns>
  public static DeviceTelemetry GetDeviceTelemetryFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
    xmlElement.GetDeviceTelemetryTypeFromElement("t", defaultPrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns")) switch
    {
      DeviceTelemetryType.Complete => xmlElement.GetSelmelixDeviceTelemetryFromElement(defaultPrefix ?? "ns", nsmgr),
      DeviceTelemetryType.InInterval => xmlElement.GetSelmelixDeviceIntervalTelemetryFromElement(defaultPrefix ?? "ns", nsmgr),
      _ => throw new JsonException($"Invalid virtual discriminator: '{xmlElement.GetDeviceTelemetryTypeFromElement("t", defaultPrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"))}'."),
    };

  /// <summary>
  /// Gets the device telemetry from an element.
  /// </summary>
  /// <param name="xmlElement">The XML element.</param>
  /// <param name="propertyName">The property name.</param>
  /// <param name="defaultPrefix">The default namespace prefix.</param>
  /// <param name="nsmgr">The namespace manager.</param>
  /// <returns>The device telemetry.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static DeviceTelemetry GetDeviceTelemetryFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDeviceTelemetryFromElement);

  /// <summary>
  /// Tries to get the device telemetry from an element.
  /// </summary>
  /// <param name="xmlElement">The XML element.</param>
  /// <param name="propertyName">The property name.</param>
  /// <param name="defaultPrefix">The default namespace prefix.</param>
  /// <param name="nsmgr">The namespace manager.</param>
  /// <returns>The device telemetry.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static DeviceTelemetry? TryGetDeviceTelemetryFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDeviceTelemetryFromElement);

  /// <summary>
  /// Gets the device telemetry array from an element.
  /// </summary>
  /// <param name="xmlElement">The XML element.</param>
  /// <param name="propertyName">The property name.</param>
  /// <param name="defaultPrefix">The default namespace prefix.</param>
  /// <param name="nsmgr">The namespace manager.</param>
  /// <returns>The device telemetry array.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<DeviceTelemetry> GetDeviceTelemetryArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDeviceTelemetryFromElement);

  /// <summary>
  /// Tries to get the device telemetry array from an element.
  /// </summary>
  /// <param name="xmlElement">The XML element.</param>
  /// <param name="propertyName">The property name.</param>
  /// <param name="defaultPrefix">The default namespace prefix.</param>
  /// <param name="nsmgr">The namespace manager.</param>
  /// <returns>The device telemetry array.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<DeviceTelemetry>? TryGetDeviceTelemetryArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDeviceTelemetryFromElement);
}
