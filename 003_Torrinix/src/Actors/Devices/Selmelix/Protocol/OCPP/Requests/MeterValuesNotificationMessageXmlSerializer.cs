/*
 * Extension methods on XmlElement that build MeterValuesNotificationMessage through its internal
 * XML constructor. The prefix and namespace manager are both optional: a null prefix becomes "ns"
 * and a null manager becomes xmlElement.DefaultNamespaceManager(). Every overload resolves these
 * before calling the message constructor or the Get*FromElement helpers. A call with only the
 * element therefore becomes new(el, "ns", el.DefaultNamespaceManager()).
 */
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

public static class MeterValuesNotificationMessageXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static MeterValuesNotificationMessage GetMeterValuesNotificationMessageFromElement( this XmlElement xmlElement, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null! ) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static MeterValuesNotificationMessage GetMeterValuesNotificationMessageFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null! ) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetMeterValuesNotificationMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static MeterValuesNotificationMessage? TryGetMeterValuesNotificationMessageFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null! ) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetMeterValuesNotificationMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<MeterValuesNotificationMessage> GetMeterValuesNotificationMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null! ) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetMeterValuesNotificationMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<MeterValuesNotificationMessage>? TryGetMeterValuesNotificationMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null! ) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetMeterValuesNotificationMessageFromElement);
}
