/*
 * Extension methods on XmlElement that build MeterValuesRequestMessage through its XML
 * constructor. Each overload first replaces a null prefix with "ns" and a null namespace manager
 * with xmlElement.DefaultNamespaceManager(). It then calls the constructor directly or passes the
 * single-element reader to a Get*FromElement helper. Nested reads therefore use the same resolved
 * prefix and manager. For example, a call with only an element becomes new(el, "ns",
 * el.DefaultNamespaceManager()).
 */
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

public static class MeterValuesRequestMessageXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static MeterValuesRequestMessage GetMeterValuesRequestMessageFromElement( this XmlElement xmlElement, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null! ) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static MeterValuesRequestMessage GetMeterValuesRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null! ) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetMeterValuesRequestMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static MeterValuesRequestMessage? TryGetMeterValuesRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null! ) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetMeterValuesRequestMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<MeterValuesRequestMessage> GetMeterValuesRequestMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null! ) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetMeterValuesRequestMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<MeterValuesRequestMessage>? TryGetMeterValuesRequestMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null! ) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetMeterValuesRequestMessageFromElement);
}
