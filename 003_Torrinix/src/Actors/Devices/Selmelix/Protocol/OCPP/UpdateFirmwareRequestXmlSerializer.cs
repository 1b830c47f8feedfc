/*
 * Builds UpdateFirmwareRequest records from XML. Each method first fills in defaults: a null
 * prefix becomes "ns", and a null namespace manager is created from the element, binding "ns" to
 * the namespace URI that the record's XmlType declares. The two-argument
 * GetUpdateFirmwareRequestFromElement then runs the record's internal XML constructor, and the
 * named and array overloads pass it as the factory to generic element helpers.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>Contains extension methods for converting <see cref="XmlElement"/> to an <see cref="UpdateFirmwareRequest"/>.</summary>
public static class UpdateFirmwareRequestXmlSerializer
{
  /// <summary>
  /// When called with only an element, this resolves to prefix "ns" and a manager mapping "ns" to
  /// the record's namespace. The constructor then reads requestId, retries and retryInterval under
  /// that prefix.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static UpdateFirmwareRequest GetUpdateFirmwareRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => new UpdateFirmwareRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

  /// <summary>
  /// Each call that omits a namespace manager builds a new one, so a caller reading many elements
  /// can pass its own to avoid rebuilding it every time.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static UpdateFirmwareRequest GetUpdateFirmwareRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.GetObjectFromElement<UpdateFirmwareRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateFirmwareRequestFromElement);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static UpdateFirmwareRequest? TryGetUpdateFirmwareRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.TryGetObjectFromElement<UpdateFirmwareRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateFirmwareRequestFromElement);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<UpdateFirmwareRequest> GetUpdateFirmwareRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.GetObjectArrayFromElement<UpdateFirmwareRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateFirmwareRequestFromElement);

  /// <summary>
  /// The nullable result is the only difference from GetUpdateFirmwareRequestArrayFromElement, so
  /// callers must check for null.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<UpdateFirmwareRequest>? TryGetUpdateFirmwareRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.TryGetObjectArrayFromElement<UpdateFirmwareRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateFirmwareRequestFromElement);
}
