/*
 * Extension methods that read LogStatusNotificationRequestMessage instances from XML elements,
 * singly or as lists, from the element or from a named property. A missing prefix defaults to "ns"
 * and a missing namespace manager to the element's DefaultNamespaceManager. The resolved values go
 * down to the internal XML constructor, which uses them again to read the nested "request"
 * property. The overloads that take propertyName reuse the first one as the reader for
 * GetObjectFromElement and its relatives.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

public static class LogStatusNotificationRequestMessageXmlSerializer {
/// <summary>
/// A direct call with null arguments still hands the constructor "ns" and a manager taken from the
/// element.
/// </summary>
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static LogStatusNotificationRequestMessage GetLogStatusNotificationRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new LogStatusNotificationRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static LogStatusNotificationRequestMessage GetLogStatusNotificationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement<LogStatusNotificationRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetLogStatusNotificationRequestMessageFromElement);

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static LogStatusNotificationRequestMessage? TryGetLogStatusNotificationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement<LogStatusNotificationRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetLogStatusNotificationRequestMessageFromElement);

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<LogStatusNotificationRequestMessage> GetLogStatusNotificationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement<LogStatusNotificationRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetLogStatusNotificationRequestMessageFromElement);

/// <summary>
/// Both Try overloads return nullable types; the helpers they call decide which cases yield null.
/// </summary>
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<LogStatusNotificationRequestMessage>? TryGetLogStatusNotificationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement<LogStatusNotificationRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetLogStatusNotificationRequestMessageFromElement);
}
