using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices;

/// <summary>
/// https://docs.microsoft.com/en-us/dotnet/standard/serialization/system-text-json/converters-how-to?pivots=dotnet-5-0#enum-as-a-json-string
/// </summary>
public static class DeviceTelemetryTypeXmlSerializer
{
  /// <summary>
  /// Gets the enum from an element.
  /// </summary>
  /// <param name="element">The XML element.</param>
  /// <returns>The enum.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static DeviceTelemetryType GetDeviceTelemetryTypeFromElement(this XmlElement element) => element.GetEnumFromElement<DeviceTelemetryType>();

  /// <summary>
  /// Gets the enum from an element.
  /// </summary>
  /// <param name="element">The XML element.</param>
  /// <param name="propertyName">The property name.</param>
  /// <param name="defaultPrefix">The default namespace prefix.</param>
  /// <param name="nsmgr">The namespace manager.</param>
  /// <returns>The enum.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static DeviceTelemetryType GetDeviceTelemetryTypeFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.GetEnumFromElement<DeviceTelemetryType>(propertyName, defaultPrefix ?? "ns", nsmgr);

  /// <summary>
  /// Tries to get the enum from an element.
  /// </summary>
  /// <param name="element">The XML element.</param>
  /// <param name="propertyName">The property name.</param>
  /// <param name="defaultPrefix">The default namespace prefix.</param>
  /// <param name="nsmgr">The namespace manager.</param>
  /// <returns>The enum.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static DeviceTelemetryType? TryGetDeviceTelemetryTypeFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetEnumFromElement<DeviceTelemetryType>(propertyName, defaultPrefix ?? "ns", nsmgr);

  /// <summary>
  /// Gets the enum array from an element.
  /// </summary>
  /// <param name="element">The XML element.</param>
  /// <param name="propertyName">The property name.</param>
  /// <param name="defaultPrefix">The default namespace prefix.</param>
  /// <param name="nsmgr">The namespace manager.</param>
  /// <returns>The enum array.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<DeviceTelemetryType> GetDeviceTelemetryTypeArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.GetEnumArrayFromElement<DeviceTelemetryType>(propertyName, defaultPrefix ?? "ns", nsmgr);

  /// <summary>
  /// Tries to get the enum array from an element.
  /// </summary>
  /// <param name="element">The XML element.</param>
  /// <param name="propertyName">The property name.</param>
  /// <param name="defaultPrefix">The default namespace prefix.</param>
  /// <param name="nsmgr">The namespace manager.</param>
  /// <returns>The enum array.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<DeviceTelemetryType> TryGetDeviceTelemetryTypeArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetEnumArrayFromElement<DeviceTelemetryType>(propertyName, defaultPrefix ?? "ns", nsmgr);

  /// <summary>
  /// Gets the enum from an attribute.
  /// </summary>
  /// <param name="element">The XML element.</param>
  /// <param name="propertyName">The property name.</param>
  /// <param name="defaultPrefix">The default namespace prefix.</param>
  /// <param name="nsmgr">The namespace manager.</param>
  /// <returns>The enum.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static DeviceTelemetryType GetDeviceTelemetryTypeFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.GetEnumFromAttribute<DeviceTelemetryType>(propertyName, defaultPrefix ?? "ns", nsmgr);

  /// <summary>
  /// Tries to get the enum from an attribute.
  /// </summary>
  /// <param name="element">The XML element.</param>
  /// <param name="propertyName">The property name.</param>
  /// <param name="defaultPrefix">The default namespace prefix.</param>
  /// <param name="nsmgr">The namespace manager.</param>
  /// <returns>The enum.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static DeviceTelemetryType? TryGetDeviceTelemetryTypeFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetEnumFromAttribute<DeviceTelemetryType>(propertyName, defaultPrefix ?? "ns", nsmgr);

  /// <summary>
  /// Gets the enum array from an attribute.
  /// </summary>
  /// <param name="element">The XML element.</param>
  /// <param name="propertyName">The property name.</param>
  /// <param name="defaultPrefix">The default namespace prefix.</param>
  /// <param name="nsmgr">The namespace manager.</param>
  /// <returns>The enum array.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<DeviceTelemetryType> GetDeviceTelemetryTypeArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.GetEnumArrayFromAttribute<DeviceTelemetryType>(propertyName, defaultPrefix ?? "ns", nsmgr);

  /// <summary>
  /// Tries to get the enum array from an attribute.
  /// </summary>
  /// <param name="element">The XML element.</param>
  /// <param name="propertyName">The property name.</param>
  /// <param name="defaultPrefix">The default namespace prefix.</param>
  /// <param name="nsmgr">The namespace manager.</param>
  /// <returns>The enum array.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<DeviceTelemetryType> TryGetDeviceTelemetryTypeArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetEnumArrayFromAttribute<DeviceTelemetryType>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
