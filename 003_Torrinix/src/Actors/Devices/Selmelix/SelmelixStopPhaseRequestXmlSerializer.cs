/*
 * Extension methods on XmlElement that read SelmelixStopPhaseRequest values, mirroring the
 * AlarmCode XML serializer. Each method substitutes the prefix "ns" and, if no manager is given,
 * one from DefaultNamespaceManager that binds "ns" to urn:ieee:std:2030.5:ns, so callers can leave
 * out both. The element-only overload calls the XmlElement constructor. The property-name
 * overloads go through the Torrinix object helpers with GetSelmelixStopPhaseRequestFromElement as
 * the converter, passing along the resolved prefix and manager.
 */
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Net.Http;
using System.Text.Json.Serialization;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

public static class SelmelixStopPhaseRequestXmlSerializer
{
	/// <summary>
	/// A caller who passes a different defaultPrefix but no manager gets a manager that maps only
	/// "ns", so lookups under that prefix need a matching manager.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopPhaseRequest GetSelmelixStopPhaseRequestFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
	=> new SelmelixStopPhaseRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));


	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopPhaseRequest GetSelmelixStopPhaseRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
	=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStopPhaseRequestFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopPhaseRequest TryGetSelmelixStopPhaseRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
	=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStopPhaseRequestFromElement);


	/// <summary>
	/// The Get and TryGet array overloads differ only in the helper they call; both use the same
	/// defaults and the same converter.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStopPhaseRequest> GetSelmelixStopPhaseRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
	=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStopPhaseRequestFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStopPhaseRequest> TryGetSelmelixStopPhaseRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
	=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStopPhaseRequestFromElement);

}
