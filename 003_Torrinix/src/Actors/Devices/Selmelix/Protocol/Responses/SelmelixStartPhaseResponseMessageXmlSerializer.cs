/*
 * Turns XML into SelmelixStartPhaseResponseMessage instances, either one object or a list, taken
 * from the element itself or from a named child. Each overload fills in its own defaults on entry,
 * so null is accepted at every entry point. Each then either calls the internal constructor
 * directly or hands the resolved prefix and manager to a shared helper, with the single-element
 * reader as the callback.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Protocol;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Responses;

/// <summary>
/// XML readers for SelmelixStartPhaseResponseMessage; a null prefix falls back to "ns" and a null
/// manager to one mapping "ns" to the 2030.5 namespace.
/// </summary>
public static class SelmelixStartPhaseResponseMessageXmlSerializer
{
	/// <summary>
	/// Core reader that the other overloads call back for each element; a manager supplied by the
	/// caller is used as given, and no default one is built.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStartPhaseResponseMessage GetSelmelixStartPhaseResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> new SelmelixStartPhaseResponseMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	/// <summary>
	/// The resolved prefix and manager go to the helper together with the core reader, so a custom
	/// prefix set by the caller reaches the nested reads too.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStartPhaseResponseMessage GetSelmelixStartPhaseResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStartPhaseResponseMessageFromElement);

	/// <summary>
	/// Try form of the lookup above; unlike the Get form, its return type is nullable.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStartPhaseResponseMessage? TryGetSelmelixStartPhaseResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStartPhaseResponseMessageFromElement);

	/// <summary>
	/// List form built by GetObjectArrayFromElement, with the core reader as the per-item callback.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStartPhaseResponseMessage> GetSelmelixStartPhaseResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStartPhaseResponseMessageFromElement);
	/// <summary>
	/// Nullable-list counterpart of the one above, delegated to TryGetObjectArrayFromElement.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStartPhaseResponseMessage>? TryGetSelmelixStartPhaseResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStartPhaseResponseMessageFromElement);
}
