/*
 * Extension methods that build GetControlsNotificationMessage instances from XML elements, singly
 * or as lists, from the element itself or from a named property. Each overload replaces a missing
 * prefix with "ns" and a missing namespace manager with one from DefaultNamespaceManager on the
 * element. It then either calls the internal XML constructor or passes the first overload as the
 * reader to a GetObjectFromElement-family helper.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

public static class GetControlsNotificationMessageXmlSerializer {
/// <summary>
/// Applying the defaults here too means a direct call with null arguments still hands the
/// constructor "ns" and a manager taken from the element.
/// </summary>
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static GetControlsNotificationMessage GetGetControlsNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new GetControlsNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static GetControlsNotificationMessage GetGetControlsNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement<GetControlsNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetControlsNotificationMessageFromElement);

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static GetControlsNotificationMessage? TryGetGetControlsNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement<GetControlsNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetControlsNotificationMessageFromElement);

/// <summary>
/// Unlike the JSON serializer, no overload here reads the element itself as a list; a property name
/// is always required.
/// </summary>
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<GetControlsNotificationMessage> GetGetControlsNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement<GetControlsNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetControlsNotificationMessageFromElement);

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<GetControlsNotificationMessage>? TryGetGetControlsNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement<GetControlsNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetControlsNotificationMessageFromElement);
}
