/*
 * Extension methods that read HeartbeatRequest values from XML elements. Each one defaults a
 * missing prefix to "ns" and a missing namespace manager to one built from "ns" and the
 * urn:ieee:std:2030.5:ns URI. It then either calls the HeartbeatRequest XML constructor directly
 * or passes the single-element reader to the shared object and array helpers, along with the
 * resolved prefix and manager.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

using Graph;
using System.Xml.Serialization;

public static class HeartbeatRequestXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static HeartbeatRequest GetHeartbeatRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> new(xmlElement, defaultPrefix ??= "ns", nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static HeartbeatRequest GetHeartbeatRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ??= "ns", nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHeartbeatRequestFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static HeartbeatRequest TryGetHeartbeatRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ??= "ns", nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHeartbeatRequestFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<HeartbeatRequest> GetHeartbeatRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ??= "ns", nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHeartbeatRequestFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<HeartbeatRequest> TryGetHeartbeatRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ??= "ns", nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHeartbeatRequestFromElement);
}
