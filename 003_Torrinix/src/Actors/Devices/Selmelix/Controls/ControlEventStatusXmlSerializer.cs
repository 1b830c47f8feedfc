/*
 * Reads ControlEventStatus values from XmlElement nodes through generic string-enum helpers, with
 * one group of overloads calling the element helpers and a matching group calling the attribute
 * helpers. Each named overload receives a property name, an optional prefix and a required
 * XmlNamespaceManager. The prefix is the only argument altered: null becomes "ns", and everything
 * else, including the manager, reaches the helper unchanged.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Controls;


public static class ControlEventStatusXmlSerializer
{
	/// <summary>
	/// With no name, prefix or manager, only the element is handed to the helper.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ControlEventStatus GetControlEventStatusFromElement(this XmlElement element)
		=> element.GetStringEnumFromElement<ControlEventStatus>();

	/// <summary>
	/// The null check on defaultPrefix is repeated in each overload rather than shared, so changing
	/// the fallback means editing every method in this class.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ControlEventStatus GetControlEventStatusFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
		=> element.GetStringEnumFromElement<ControlEventStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

	/// <summary>
	/// Single Try reads return a nullable enum; the Try array reads below keep a non-nullable list
	/// return type.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ControlEventStatus? TryGetControlEventStatusFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
		=> element.TryGetStringEnumFromElement<ControlEventStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ControlEventStatus> GetControlEventStatusArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
		=> element.GetStringEnumArrayFromElement<ControlEventStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ControlEventStatus> TryGetControlEventStatusArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
		=> element.TryGetStringEnumArrayFromElement<ControlEventStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

	/// <summary>
	/// The attribute overloads take the same arguments as the element ones and differ only in which
	/// helper they call.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ControlEventStatus GetControlEventStatusFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
		=> element.GetStringEnumFromAttribute<ControlEventStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ControlEventStatus? TryGetControlEventStatusFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
		=> element.TryGetStringEnumFromAttribute<ControlEventStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ControlEventStatus> GetControlEventStatusArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
		=> element.GetStringEnumArrayFromAttribute<ControlEventStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

	/// <summary>
	/// As elsewhere, "ns" replaces a null prefix; an empty string is not null and is forwarded as
	/// given.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ControlEventStatus> TryGetControlEventStatusArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
		=> element.TryGetStringEnumArrayFromAttribute<ControlEventStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
