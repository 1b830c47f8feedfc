/*
 * Extension methods read ChangeAvailabilityStatus values from an XmlElement, either from the text
 * of a named child element or from a named attribute, one at a time or as lists, in Get and TryGet
 * forms. Each named overload forwards to the matching generic string-enum helper with the same
 * propertyName and nsmgr. Before forwarding, it replaces a null defaultPrefix with "ns", so the
 * helpers never get a null prefix. Element and attribute readers are separate methods, so a caller
 * has to pick the one that fits the document's layout.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
	public static class ChangeAvailabilityStatusXmlSerializer
	{
		/// <summary>
		/// This overload passes no name, prefix or namespace manager, leaving the helper to read
		/// the element it is called on.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ChangeAvailabilityStatus GetChangeAvailabilityStatusFromElement(this XmlElement element)
		{
			return element.GetStringEnumFromElement<ChangeAvailabilityStatus>();
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ChangeAvailabilityStatus GetChangeAvailabilityStatusFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
		{
			// Null and "ns" both become the prefix "ns", while any other prefix such as "x" is
			// used as given; the prefix is then resolved through nsmgr.
			return element.GetStringEnumFromElement<ChangeAvailabilityStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ChangeAvailabilityStatus? TryGetChangeAvailabilityStatusFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
		{
			return element.TryGetStringEnumFromElement<ChangeAvailabilityStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ChangeAvailabilityStatus> GetChangeAvailabilityStatusArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
		{
			return element.GetStringEnumArrayFromElement<ChangeAvailabilityStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ChangeAvailabilityStatus> TryGetChangeAvailabilityStatusArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
		{
			return element.TryGetStringEnumArrayFromElement<ChangeAvailabilityStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
		}
		/// <summary>
		/// The attribute readers mirror the element readers one for one and differ only in calling
		/// the FromAttribute helpers.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ChangeAvailabilityStatus GetChangeAvailabilityStatusFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
		{
			// A named argument is followed here by a positional defaultPrefix; C# allows this
			// because the positional argument is still in its own, third, position.
			return element.GetStringEnumFromAttribute<ChangeAvailabilityStatus>(propertyName: propertyName, defaultPrefix ?? "ns", nsmgr: nsmgr);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ChangeAvailabilityStatus? TryGetChangeAvailabilityStatusFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
		{
			return element.TryGetStringEnumFromAttribute<ChangeAvailabilityStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ChangeAvailabilityStatus> GetChangeAvailabilityStatusArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
		{
			return element.GetStringEnumArrayFromAttribute<ChangeAvailabilityStatus>(propertyName: propertyName, defaultPrefix ?? "ns", nsmgr: nsmgr);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ChangeAvailabilityStatus> TryGetChangeAvailabilityStatusArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
		{
			// The TryGet list form forwards to its own helper, which decides what an absent
			// attribute gives back.
			return element.TryGetStringEnumArrayFromAttribute<ChangeAvailabilityStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
		}
	}
}
