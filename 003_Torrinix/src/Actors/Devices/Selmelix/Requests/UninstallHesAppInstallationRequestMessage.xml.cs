/*
 * Extension methods that build UninstallHesAppInstallationRequestMessage records from XmlElement
 * nodes. Each method replaces a null prefix with "ns" and a null namespace manager with the
 * element's DefaultNamespaceManager() before any work is done. The named and array readers pass a
 * static lambda to the GetObjectFromElement family, and the lambda calls back into the first
 * reader with the prefix and manager the helper gives it. All paths end in the record's internal
 * XML constructor.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

public static class UninstallHesAppInstallationRequestMessageXmlSerializer
{
  /// <summary>
  /// The null defaults are replaced here rather than in the signature. Only null is replaced, so a
  /// caller passing "" keeps an empty prefix.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static global::Torrinix.Actors.Devices.Selmelix.Requests.UninstallHesAppInstallationRequestMessage GetUninstallHesAppInstallationRequestMessageFromElement(
    this XmlElement xmlElement
    , string defaultPrefix = null!
    , XmlNamespaceManager nsmgr = null!)
    => new(
      xmlElement
      , defaultPrefix ?? "ns"
      , nsmgr ?? xmlElement.DefaultNamespaceManager());

  /// <summary>
  /// The prefix and manager are resolved once and handed to the helper, and the lambda forwards
  /// them unchanged to the base reader.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static global::Torrinix.Actors.Devices.Selmelix.Requests.UninstallHesAppInstallationRequestMessage GetUninstallHesAppInstallationRequestMessageFromElement(
    this XmlElement xmlElement
    , string propertyName
    , string defaultPrefix = null!
    , XmlNamespaceManager nsmgr = null!)
    => xmlElement.GetObjectFromElement(
      propertyName
      , defaultPrefix ?? "ns"
      , nsmgr ?? xmlElement.DefaultNamespaceManager()
      , static (e, ns, nsmgr) => e.GetUninstallHesAppInstallationRequestMessageFromElement(ns, nsmgr));

  /// <summary>
  /// This is the same named read through TryGetObjectFromElement, so the result may be null.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static global::Torrinix.Actors.Devices.Selmelix.Requests.UninstallHesAppInstallationRequestMessage? TryGetUninstallHesAppInstallationRequestMessageFromElement(
    this XmlElement xmlElement
    , string propertyName
    , string defaultPrefix = null!
    , XmlNamespaceManager nsmgr = null!)
    => xmlElement.TryGetObjectFromElement(
      propertyName
      , defaultPrefix ?? "ns"
      , nsmgr ?? xmlElement.DefaultNamespaceManager()
      , static (e, ns, nsmgr) => e.GetUninstallHesAppInstallationRequestMessageFromElement(ns, nsmgr));

  /// <summary>
  /// The child under propertyName is converted as a list, and each item goes through the base
  /// reader.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Requests.UninstallHesAppInstallationRequestMessage> GetUninstallHesAppInstallationRequestMessageArrayFromElement(
    this XmlElement xmlElement
    , string propertyName
    , string defaultPrefix = null!
    , XmlNamespaceManager nsmgr = null!)
    => xmlElement.GetObjectArrayFromElement(
      propertyName
      , defaultPrefix ?? "ns"
      , nsmgr ?? xmlElement.DefaultNamespaceManager()
      , static (e, ns, nsmgr) => e.GetUninstallHesAppInstallationRequestMessageFromElement(ns, nsmgr));

  /// <summary>
  /// This is the Try form of the list read, and the list as a whole is declared nullable.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Requests.UninstallHesAppInstallationRequestMessage>? TryGetUninstallHesAppInstallationRequestMessageArrayFromElement(
    this XmlElement xmlElement
    , string propertyName
    , string defaultPrefix = null!
    , XmlNamespaceManager nsmgr = null!)
    => xmlElement.TryGetObjectArrayFromElement(
      propertyName
      , defaultPrefix ?? "ns"
      , nsmgr ?? xmlElement.DefaultNamespaceManager()
      , static (e, ns, nsmgr) => e.GetUninstallHesAppInstallationRequestMessageFromElement(ns, nsmgr));
}
