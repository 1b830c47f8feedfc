/*
 * Extension methods that parse SelmelixControlCleanDataRequestMessage from an XmlElement in the
 * "urn:ieee:std:2030.5:ns" namespace. Each method fills a missing prefix with "ns". All except the
 * two array overloads also fill a missing namespace manager with one from DefaultNamespaceManager
 * that maps "ns" to that namespace. Every overload ends in the single-element method, which calls
 * the internal XML constructor.
 */
using System.Runtime.CompilerServices;
using System.Xml;

using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

public static class SelmelixControlCleanDataRequestMessageXmlSerializer
{

	/// <summary>
	/// The ??= assignments replace null arguments before the constructor runs. For example, a call
	/// with no optional arguments becomes (xmlElement, "ns", a manager mapping "ns" to the
	/// namespace).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixControlCleanDataRequestMessage GetSelmelixControlCleanDataRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
			new SelmelixControlCleanDataRequestMessage(xmlElement, defaultPrefix ??= "ns", nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	/// <summary>
	/// Defaults are resolved here, before GetObjectFromElement is called, and the lambda forwards
	/// whatever prefix and manager it receives to the single-element overload.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixControlCleanDataRequestMessage GetSelmelixControlCleanDataRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)  =>
		xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), (elem, prefix, mgr) => elem.GetSelmelixControlCleanDataRequestMessageFromElement(prefix, mgr));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixControlCleanDataRequestMessage? TryGetSelmelixControlCleanDataRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), (elem, prefix, mgr) => elem.GetSelmelixControlCleanDataRequestMessageFromElement(prefix, mgr));

	/// <summary>
	/// Only the prefix is defaulted here; nsmgr is passed on as given. If a null manager reaches
	/// the lambda, the single-element overload builds the default one itself.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixControlCleanDataRequestMessage> GetSelmelixControlCleanDataRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr,(elem, prefix, mgr) => elem.GetSelmelixControlCleanDataRequestMessageFromElement(prefix, mgr));

	/// <summary>
	/// Nullable counterpart of the array overload above, with the same prefix-only defaulting
	/// through TryGetObjectArrayFromElement.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixControlCleanDataRequestMessage>? TryGetSelmelixControlCleanDataRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr, (elem, prefix, mgr) => elem.GetSelmelixControlCleanDataRequestMessageFromElement(prefix, mgr));
}
