/*
 * Turns XML elements into FirmwareStatusNotificationResponseMessage objects through extension
 * methods on XmlElement. The overload without a property name builds the message straight from the
 * given element. The overloads that take a property name hand the work to the shared
 * GetObjectFromElement, TryGetObjectFromElement and array helpers, passing that first overload as
 * the reader for each matched element. Every method fills a missing prefix with "ns" and a missing
 * namespace manager with one built from the element for urn:ieee:std:2030.5:ns.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

public static class FirmwareStatusNotificationResponseMessageXmlSerializer
{
	/// <summary>
	/// Because ?? evaluates its right side only when the left is null, a namespace manager passed
	/// in is reused and the element is not asked to build a new one.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static FirmwareStatusNotificationResponseMessage GetFirmwareStatusNotificationResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static FirmwareStatusNotificationResponseMessage GetFirmwareStatusNotificationResponseMessageFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareStatusNotificationResponseMessageFromElement);

	/// <summary>
	/// The return type of this Try form allows null, so callers must check the message before using
	/// it.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static FirmwareStatusNotificationResponseMessage? TryGetFirmwareStatusNotificationResponseMessageFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareStatusNotificationResponseMessageFromElement);

	/// <summary>
	/// Returns a list built by running the single-element overload on each element the helper
	/// selects; the list type itself is nullable.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<FirmwareStatusNotificationResponseMessage>? GetFirmwareStatusNotificationResponseMessageArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareStatusNotificationResponseMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<FirmwareStatusNotificationResponseMessage>? TryGetFirmwareStatusNotificationResponseMessageArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareStatusNotificationResponseMessageFromElement);
}
