using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Env = System.Environment;

namespace Torrinix.Actors.Devices.Selmelix.Requests;
/// <summary>
/// Reads <see cref="FirmwareUploadNotificationMessage"/> instances from XML.
/// </summary>
public static class FirmwareUploadNotificationMessageXmlSerializer
{
  /// <summary>
  /// Reads a message from an XML element.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static FirmwareUploadNotificationMessage GetFirmwareUploadNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
  /// <summary>
  /// Reads a message from a child XML element.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static FirmwareUploadNotificationMessage GetFirmwareUploadNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareUploadNotificationMessageFromElement);
  /// <summary>
  /// Reads a message from a child XML element, if present.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static FirmwareUploadNotificationMessage? TryGetFirmwareUploadNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareUploadNotificationMessageFromElement);
  /// <summary>
  /// Reads a message array from a child XML element.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<FirmwareUploadNotificationMessage> GetFirmwareUploadNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      (IReadOnlyList<FirmwareUploadNotificationMessage>)xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareUploadNotificationMessageFromElement);
  /// <summary>
  /// Reads a message array from a child XML element, if present.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<FirmwareUploadNotificationMessage> TryGetFirmwareUploadNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      (IReadOnlyList<FirmwareUploadNotificationMessage>)xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareUploadNotificationMessageFromElement);
}
