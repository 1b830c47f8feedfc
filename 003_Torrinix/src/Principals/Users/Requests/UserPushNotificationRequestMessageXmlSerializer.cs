/*
 * Reads UserPushNotificationRequestMessage values from XML elements as XmlElement extension
 * methods. A missing prefix becomes "ns", and a missing namespace manager is built from the
 * element for "ns" and the IEEE 2030.5 namespace URI. The single-element overload then runs the
 * internal XML constructor, which reads the "request" child; the other overloads pass that
 * overload to generic single, optional and list helpers.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Xml;

using Torrinix;
using Torrinix.Actors.Requests;
using Torrinix.Principals.Users.Requests;
using System.Xml.Serialization;



namespace Torrinix.Principals.Users.Requests;

/// <summary>
/// Public entry point to the internal XML constructor. The default manager is always built for
/// "ns", so a caller passing another prefix must also pass a manager that binds it.
/// </summary>
public static class UserPushNotificationRequestMessageXmlSerializer
{
   /// <summary>
   /// Parses xmlElement itself as the message. A fresh default manager is created on each call that
   /// omits nsmgr.
   /// </summary>
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static UserPushNotificationRequestMessage GetUserPushNotificationRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      new UserPushNotificationRequestMessage(xmlElement, defaultPrefix??"ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
      
   /// <summary>
   /// Finds the child named propertyName and converts it with the overload above, forwarding the
   /// resolved prefix and manager so nested lookups use the same mapping.
   /// </summary>
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static UserPushNotificationRequestMessage GetUserPushNotificationRequestMessageFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUserPushNotificationRequestMessageFromElement);

   /// <summary>
   /// The Try helper may yield null where the Get overload's return type promises a message.
   /// </summary>
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static UserPushNotificationRequestMessage? TryGetUserPushNotificationRequestMessageFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUserPushNotificationRequestMessageFromElement);

   /// <summary>
   /// Collects all matching children into a list declared non-null, unlike the Try variant.
   /// </summary>
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static IReadOnlyList<UserPushNotificationRequestMessage> GetUserPushNotificationRequestMessageArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUserPushNotificationRequestMessageFromElement);

   /// <summary>
   /// Nullable-list variant built on the Try array helper, with the same defaults.
   /// </summary>
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static IReadOnlyList<UserPushNotificationRequestMessage>? TryGetUserPushNotificationRequestMessageArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUserPushNotificationRequestMessageFromElement);
}
