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
/// Reads <see cref="FirmwareUploadRequestMessage"/> instances from XML.
/// </summary>
public static class FirmwareUploadRequestMessageXmlSerializer
{
  /// <summary>
  /// Reads a message from an XML element.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static FirmwareUploadRequestMessage GetFirmwareUploadRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
  /// <summary>
  /// Reads a message from a child XML element.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static FirmwareUploadRequestMessage GetFirmwareUploadRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareUploadRequestMessageFromElement);
  /// <summary>
  /// Reads a message from a child XML element, if present.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static FirmwareUploadRequestMessage? TryGetFirmwareUploadRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareUploadRequestMessageFromElement);
  /// <summary>
  /// Reads a message array from a child XML element.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<FirmwareUploadRequestMessage> GetFirmwareUploadRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      (IReadOnlyList<FirmwareUploadRequestMessage>)xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareUploadRequestMessageFromElement);
  /// <summary>
  /// Reads a message array from a child XML element, if present.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<FirmwareUploadRequestMessage> TryGetFirmwareUploadRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      (IReadOnlyList<FirmwareUploadRequestMessage>)xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareUploadRequestMessageFromElement);
}
