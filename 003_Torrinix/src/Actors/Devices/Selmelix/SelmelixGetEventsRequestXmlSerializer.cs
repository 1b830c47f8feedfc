/*
 * Builds SelmelixGetEventsRequest records from XML elements. It first resolves a prefix and a
 * namespace manager, then calls the XmlElement constructor either directly or through shared
 * object and array helpers that receive the single-element reader. Every method resolves the two
 * defaults in the same way before anything is read.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
namespace Torrinix.Actors.Devices.Selmelix;
/// <summary>
/// XML readers for SelmelixGetEventsRequest, defaulting to prefix "ns" for the IEEE 2030.5 namespace
/// when none is given.
/// </summary>
public static class SelmelixGetEventsRequestXmlSerializer
{
	/// <summary>
	/// Example: when both optional arguments are null, the constructor gets prefix "ns" and a
	/// manager from DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), and then looks up
	/// "name" with that prefix. Because ?? evaluates its right side only on null, a manager is
	/// built only when the caller passed none.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixGetEventsRequest GetSelmelixGetEventsRequestFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
		new SelmelixGetEventsRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	/// <summary>
	/// The fallback manager is always created from "ns" and the namespace, whatever prefix the
	/// caller passes.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixGetEventsRequest GetSelmelixGetEventsRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
		xmlElement.GetObjectFromElement<SelmelixGetEventsRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGetEventsRequestFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixGetEventsRequest TryGetSelmelixGetEventsRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
		xmlElement.TryGetObjectFromElement<SelmelixGetEventsRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGetEventsRequestFromElement);

	/// <summary>
	/// Array reading uses the same resolved prefix and manager, with the single-element reader as
	/// the per-item converter.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixGetEventsRequest> GetSelmelixGetEventsRequestArrayFromElement(
		this XmlElement xmlElement,
		string propertyName,
		string defaultPrefix = null,
		XmlNamespaceManager nsmgr = null) =>
		xmlElement.GetObjectArrayFromElement<SelmelixGetEventsRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGetEventsRequestFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixGetEventsRequest> TryGetSelmelixGetEventsRequestArrayFromElement(
		this XmlElement xmlElement,
		string propertyName,
		string defaultPrefix = null,
		XmlNamespaceManager nsmgr = null) =>
		xmlElement.TryGetObjectArrayFromElement<SelmelixGetEventsRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGetEventsRequestFromElement);
}
