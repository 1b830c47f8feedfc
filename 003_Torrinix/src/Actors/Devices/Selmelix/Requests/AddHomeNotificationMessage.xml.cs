/*
 * Extension methods that build AddHomeNotificationMessage records from System.Xml XmlElement
 * nodes. The optional prefix and namespace manager default to null and are replaced in the body: a
 * null prefix becomes "ns", and a null manager becomes the element's DefaultNamespaceManager().
 * Callers can therefore omit both. The named-property readers hand a static lambda to the
 * GetObjectFromElement family, and the lambda calls back into the first reader with whatever
 * prefix and manager the helper passes it.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

public static class AddHomeNotificationMessageXmlSerializer
{
  /// <summary>
  /// This is the base reader that calls the record's XML constructor. Only null is replaced, so an
  /// empty prefix is passed on as "" and does not become "ns".
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static global::Torrinix.Actors.Devices.Selmelix.Requests.AddHomeNotificationMessage GetAddHomeNotificationMessageFromElement(
    this XmlElement xmlElement
    , string defaultPrefix = null!
    , XmlNamespaceManager nsmgr = null!)
    => new(
      xmlElement
      , defaultPrefix ?? "ns"
      , nsmgr ?? xmlElement.DefaultNamespaceManager());

  /// <summary>
  /// The prefix and manager are resolved once here and given to the helper. The lambda forwards the
  /// values it receives instead of resolving them again.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static global::Torrinix.Actors.Devices.Selmelix.Requests.AddHomeNotificationMessage GetAddHomeNotificationMessageFromElement(
    this XmlElement xmlElement
    , string propertyName
    , string defaultPrefix = null!
    , XmlNamespaceManager nsmgr = null!)
    => xmlElement.GetObjectFromElement(
         propertyName
         , defaultPrefix ?? "ns"
         , nsmgr ?? xmlElement.DefaultNamespaceManager()
         , static (e, ns, nsmgr) => e.GetAddHomeNotificationMessageFromElement(ns, nsmgr));

  /// <summary>
  /// This is the same as the named read but done through TryGetObjectFromElement, and its result is
  /// declared nullable.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static global::Torrinix.Actors.Devices.Selmelix.Requests.AddHomeNotificationMessage? TryGetAddHomeNotificationMessageFromElement(
    this XmlElement xmlElement
    , string propertyName
    , string defaultPrefix = null!
    , XmlNamespaceManager nsmgr = null!)
    => xmlElement.TryGetObjectFromElement(
         propertyName
         , defaultPrefix ?? "ns"
         , nsmgr ?? xmlElement.DefaultNamespaceManager()
         , static (e, ns, nsmgr) => e.GetAddHomeNotificationMessageFromElement(ns, nsmgr));

  /// <summary>
  /// The child under propertyName is read as a list, and each item is converted by the base reader
  /// with the forwarded prefix and manager.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Requests.AddHomeNotificationMessage> GetAddHomeNotificationMessageArrayFromElement(
    this XmlElement xmlElement
    , string propertyName
    , string defaultPrefix = null!
    , XmlNamespaceManager nsmgr = null!)
    => xmlElement.GetObjectArrayFromElement(
         propertyName
         , defaultPrefix ?? "ns"
         , nsmgr ?? xmlElement.DefaultNamespaceManager()
         , static (e, ns, nsmgr) => e.GetAddHomeNotificationMessageFromElement(ns, nsmgr));

  /// <summary>
  /// This is the Try form of the list read, and the whole list is declared nullable.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Requests.AddHomeNotificationMessage>? TryGetAddHomeNotificationMessageArrayFromElement(
    this XmlElement xmlElement
    , string propertyName
    , string defaultPrefix = null!
    , XmlNamespaceManager nsmgr = null!)
    => xmlElement.TryGetObjectArrayFromElement(
         propertyName
         , defaultPrefix ?? "ns"
         , nsmgr ?? xmlElement.DefaultNamespaceManager()
         , static (e, ns, nsmgr) => e.GetAddHomeNotificationMessageFromElement(ns, nsmgr));
}
