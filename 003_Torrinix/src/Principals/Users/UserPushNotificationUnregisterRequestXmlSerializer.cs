/*
 * Extension methods that build UserPushNotificationUnregisterRequest instances from XmlElement
 * nodes. When defaultPrefix or nsmgr is null, each overload falls back to the prefix "ns" and a
 * manager obtained from DefaultNamespaceManager for "ns" and urn:ieee:std:2030.5:ns. The first
 * overload passes the element to the type's XML constructor. The others route through generic
 * helpers and hand that overload over as the per-object reader.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace Torrinix.Principals.Users;

public static class UserPushNotificationUnregisterRequestXmlSerializer {

  /// <summary>
  /// The ?? fallbacks run on every call, so a caller parsing many elements can pass one manager to
  /// avoid calling DefaultNamespaceManager each time.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static UserPushNotificationUnregisterRequest GetUserPushNotificationUnregisterRequestFromElement(
    this XmlElement xmlElement,
    string? defaultPrefix = null,
    XmlNamespaceManager? nsmgr = null
  ) =>
    new UserPushNotificationUnregisterRequest(
      xmlElement,
      defaultPrefix ?? "ns",
      nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
    );

  /// <summary>
  /// The resolved prefix and manager are passed to GetObjectFromElement along with the
  /// single-element overload.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static UserPushNotificationUnregisterRequest GetUserPushNotificationUnregisterRequestFromElement(
    this XmlElement xmlElement,
    string propertyName,
    string? defaultPrefix = null,
    XmlNamespaceManager? nsmgr = null
  ) =>
    xmlElement
    .GetObjectFromElement(
      propertyName,
      defaultPrefix ?? "ns",
      nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
      GetUserPushNotificationUnregisterRequestFromElement
    );

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static UserPushNotificationUnregisterRequest? TryGetUserPushNotificationUnregisterRequestFromElement(
    this XmlElement xmlElement,
    string propertyName,
    string? defaultPrefix = null,
    XmlNamespaceManager? nsmgr = null
  ) =>
    xmlElement
    .TryGetObjectFromElement(
      propertyName,
      defaultPrefix ?? "ns",
      nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
      GetUserPushNotificationUnregisterRequestFromElement
    );

  /// <summary>
  /// Every array form here requires a property name; no overload reads an array from the element
  /// itself.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<UserPushNotificationUnregisterRequest> GetUserPushNotificationUnregisterRequestArrayFromElement(
    this XmlElement xmlElement,
    string propertyName,
    string? defaultPrefix = null,
    XmlNamespaceManager? nsmgr = null
  ) =>
    xmlElement
    .GetObjectArrayFromElement(
      propertyName,
      defaultPrefix ?? "ns",
      nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
      GetUserPushNotificationUnregisterRequestFromElement
    );

  /// <summary>
  /// Nullable list result, matching the single-object Try form.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<UserPushNotificationUnregisterRequest>? TryGetUserPushNotificationUnregisterRequestArrayFromElement(
    this XmlElement xmlElement,
    string propertyName,
    string? defaultPrefix = null,
    XmlNamespaceManager? nsmgr = null
  ) =>
    xmlElement
    .TryGetObjectArrayFromElement(
      propertyName,
      defaultPrefix ?? "ns",
      nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
      GetUserPushNotificationUnregisterRequestFromElement
    );
}
