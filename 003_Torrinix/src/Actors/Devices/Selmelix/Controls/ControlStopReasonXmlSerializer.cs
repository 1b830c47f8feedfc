/*
 * Reads ControlStopReason values from XmlElement nodes, with FromElement overloads calling the
 * generic element helpers and FromAttribute overloads calling the matching attribute helpers.
 * Named overloads carry a property name, an optional prefix and a required XmlNamespaceManager.
 * Only the prefix is changed before forwarding: null becomes "ns", so a caller relying on the
 * fallback must supply a manager through which the helper can resolve that prefix.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Controls;


public static class ControlStopReasonXmlSerializer
{
	/// <summary>
	/// This overload hands only the element to the helper, with no name, prefix or manager.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ControlStopReason GetControlStopReasonFromElement(this XmlElement element)
		=> element.GetStringEnumFromElement<ControlStopReason>();

	/// <summary>
	/// Example: a call with defaultPrefix null forwards "ns", and a call with "p" forwards "p";
	/// nsmgr is passed along in both cases.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ControlStopReason GetControlStopReasonFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
		=> element.GetStringEnumFromElement<ControlStopReason>(propertyName, defaultPrefix ?? "ns", nsmgr);

	/// <summary>
	/// The Try single read returns a nullable enum, while the Try array reads keep a non-nullable
	/// list type.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ControlStopReason? TryGetControlStopReasonFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
		=> element.TryGetStringEnumFromElement<ControlStopReason>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ControlStopReason> GetControlStopReasonArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
		=> element.GetStringEnumArrayFromElement<ControlStopReason>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ControlStopReason> TryGetControlStopReasonArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
		=> element.TryGetStringEnumArrayFromElement<ControlStopReason>(propertyName, defaultPrefix ?? "ns", nsmgr);

	/// <summary>
	/// Attribute overloads repeat the element overloads' arguments and prefix fallback and differ
	/// only in the helper they call.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ControlStopReason GetControlStopReasonFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
		=> element.GetStringEnumFromAttribute<ControlStopReason>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ControlStopReason? TryGetControlStopReasonFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
		=> element.TryGetStringEnumFromAttribute<ControlStopReason>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ControlStopReason> GetControlStopReasonArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
		=> element.GetStringEnumArrayFromAttribute<ControlStopReason>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ControlStopReason> TryGetControlStopReasonArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
		=> element.TryGetStringEnumArrayFromAttribute<ControlStopReason>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
