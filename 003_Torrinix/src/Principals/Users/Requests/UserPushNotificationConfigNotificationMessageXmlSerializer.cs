/*
 * Reads UserPushNotificationConfigNotificationMessage values out of XML elements as extension
 * methods on XmlElement. Each overload replaces a missing prefix with "ns" and a missing namespace
 * manager with one built from the element for prefix "ns" and the IEEE 2030.5 namespace URI. It
 * then either calls the message's XML constructor or passes the single-element overload to a
 * generic helper that finds a named child or a list of them.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Xml;

using Torrinix;
using Torrinix.Principals;
using Torrinix.Principals.Users.Requests;
using System.Xml.Serialization;

namespace Torrinix.Principals.Users.Requests;

/// <summary>
/// The prefix and the manager default separately: the default manager is always built for "ns",
/// whatever prefix is passed. A caller using another prefix must therefore supply a manager that
/// binds it.
/// </summary>
public static class UserPushNotificationConfigNotificationMessageXmlSerializer
{
    /// <summary>
    /// Parses xmlElement itself as the message. Without nsmgr, a new default manager is built on
    /// every call, so converting many elements is cheaper with one manager passed each time.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationConfigNotificationMessage GetUserPushNotificationConfigNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        new UserPushNotificationConfigNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Finds the child named propertyName under the resolved prefix and converts it with the
    /// overload above, forwarding the same prefix and manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationConfigNotificationMessage GetUserPushNotificationConfigNotificationMessageFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUserPushNotificationConfigNotificationMessageFromElement);

    /// <summary>
    /// The Try helper can return null here, where the Get overload's return type promises a
    /// message.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationConfigNotificationMessage? TryGetUserPushNotificationConfigNotificationMessageFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUserPushNotificationConfigNotificationMessageFromElement);

    /// <summary>
    /// Collects every matching child into a list whose declared type is non-null, unlike the Try
    /// variant below.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]


    public static IReadOnlyList<UserPushNotificationConfigNotificationMessage> GetUserPushNotificationConfigNotificationMessageArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUserPushNotificationConfigNotificationMessageFromElement);

    /// <summary>
    /// Nullable-list variant of the method above, built on the Try array helper.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]


    public static IReadOnlyList<UserPushNotificationConfigNotificationMessage>? TryGetUserPushNotificationConfigNotificationMessageArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUserPushNotificationConfigNotificationMessageFromElement);
}
