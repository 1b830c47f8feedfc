namespace Torrinix.Principals.Users.Requests;

using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

/// <summary>
/// Extension methods for reading <see cref="UserPushNotificationUnregisterNotificationMessage"/> objects from XML elements.
/// </summary>
/// <remarks>
/// Version: 8.1.104.0
/// </remarks>
#if COMPILETIMESERIALIZERS
public
#else
internal
#endif
static class UserPushNotificationUnregisterNotificationMessageXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static UserPushNotificationUnregisterNotificationMessage GetUserPushNotificationUnregisterNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> new UserPushNotificationUnregisterNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static UserPushNotificationUnregisterNotificationMessage GetUserPushNotificationUnregisterNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.GetObjectFromElement<UserPushNotificationUnregisterNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUserPushNotificationUnregisterNotificationMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static UserPushNotificationUnregisterNotificationMessage? TryGetUserPushNotificationUnregisterNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.TryGetObjectFromElement<UserPushNotificationUnregisterNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUserPushNotificationUnregisterNotificationMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<UserPushNotificationUnregisterNotificationMessage> GetUserPushNotificationUnregisterNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.GetObjectArrayFromElement<UserPushNotificationUnregisterNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUserPushNotificationUnregisterNotificationMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<UserPushNotificationUnregisterNotificationMessage>? TryGetUserPushNotificationUnregisterNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.TryGetObjectArrayFromElement<UserPushNotificationUnregisterNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUserPushNotificationUnregisterNotificationMessageFromElement);
}
