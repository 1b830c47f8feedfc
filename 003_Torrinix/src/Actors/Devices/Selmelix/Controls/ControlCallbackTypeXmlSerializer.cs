/*
 * Reads ControlCallbackType values from XmlElement nodes by forwarding to generic helpers with the
 * enum type fixed: the FromElement overloads call the element helpers and the FromAttribute
 * overloads call the attribute helpers with the same arguments. Every overload that takes a
 * property name also takes a prefix and an XmlNamespaceManager. A null prefix is replaced by "ns"
 * before forwarding, and the manager is required here and passed through unchanged, so it is what
 * the helper receives for resolving names.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Controls;


public static class ControlCallbackTypeXmlSerializer
{
	/// <summary>
	/// This overload takes no name, prefix or manager and hands only the element itself to the
	/// helper.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ControlCallbackType GetControlCallbackTypeFromElement(this XmlElement element)
		=> element.GetStringEnumFromElement<ControlCallbackType>();

	/// <summary>
	/// The prefix fallback is applied per call: passing null forwards "ns", while passing "x"
	/// forwards "x" unchanged, and an empty string is forwarded as is because only null triggers
	/// the fallback.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ControlCallbackType GetControlCallbackTypeFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
		=> element.GetStringEnumFromElement<ControlCallbackType>(propertyName, defaultPrefix ?? "ns", nsmgr);

	/// <summary>
	/// Single-value Try overloads return a nullable enum, while the Try array overloads keep the
	/// non-nullable list return type.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ControlCallbackType? TryGetControlCallbackTypeFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
		=> element.TryGetStringEnumFromElement<ControlCallbackType>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ControlCallbackType> GetControlCallbackTypeArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
		=> element.GetStringEnumArrayFromElement<ControlCallbackType>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ControlCallbackType> TryGetControlCallbackTypeArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
		=> element.TryGetStringEnumArrayFromElement<ControlCallbackType>(propertyName, defaultPrefix ?? "ns", nsmgr);

	/// <summary>
	/// From here on the same four shapes repeat, but against the attribute helpers instead of the
	/// element helpers.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ControlCallbackType GetControlCallbackTypeFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
		=> element.GetStringEnumFromAttribute<ControlCallbackType>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ControlCallbackType? TryGetControlCallbackTypeFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
		=> element.TryGetStringEnumFromAttribute<ControlCallbackType>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ControlCallbackType> GetControlCallbackTypeArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
		=> element.GetStringEnumArrayFromAttribute<ControlCallbackType>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ControlCallbackType> TryGetControlCallbackTypeArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
		=> element.TryGetStringEnumArrayFromAttribute<ControlCallbackType>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
