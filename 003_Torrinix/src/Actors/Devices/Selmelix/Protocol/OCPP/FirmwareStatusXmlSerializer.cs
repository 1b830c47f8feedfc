/*
 * Extension methods read FirmwareStatus values from an XmlElement, either from a named child
 * element or from a named attribute, one at a time or as lists, in Get and TryGet forms. Each
 * named overload forwards to the matching generic string-enum helper with the same propertyName
 * and nsmgr. A null defaultPrefix is first replaced with "ns", so the helpers always receive a
 * prefix. The parameterless overload passes no name and reads the element it is called on.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
	public static class FirmwareStatusXmlSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static FirmwareStatus GetFirmwareStatusFromElement(this XmlElement element)
		{
			return element.GetStringEnumFromElement<FirmwareStatus>();
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static FirmwareStatus GetFirmwareStatusFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
		{
			// Passing null and passing "ns" look up the same prefixed name, while any other prefix
			// is used as given and resolved through nsmgr.
			return element.GetStringEnumFromElement<FirmwareStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static FirmwareStatus? TryGetFirmwareStatusFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
		{
			return element.TryGetStringEnumFromElement<FirmwareStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<FirmwareStatus> GetFirmwareStatusArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
		{
			return element.GetStringEnumArrayFromElement<FirmwareStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<FirmwareStatus> TryGetFirmwareStatusArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
		{
			return element.TryGetStringEnumArrayFromElement<FirmwareStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
		}
		/// <summary>
		/// The attribute readers use the same arguments and the same "ns" fallback as the element
		/// readers; only the helper differs.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static FirmwareStatus GetFirmwareStatusFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
		{
			return element.GetStringEnumFromAttribute<FirmwareStatus>(propertyName: propertyName, defaultPrefix ?? "ns", nsmgr: nsmgr);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static FirmwareStatus? TryGetFirmwareStatusFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
		{
			return element.TryGetStringEnumFromAttribute<FirmwareStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<FirmwareStatus> GetFirmwareStatusArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
		{
			return element.GetStringEnumArrayFromAttribute<FirmwareStatus>(propertyName: propertyName, defaultPrefix ?? "ns", nsmgr: nsmgr);
		}
		/// <summary>
		/// TryGet list reads forward to their own helper, so what an absent attribute gives back is
		/// decided there.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<FirmwareStatus> TryGetFirmwareStatusArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
		{
			return element.TryGetStringEnumArrayFromAttribute<FirmwareStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
		}
	}
}
