/*
 * Extension methods that build FirmwareUploadRequest records from XML elements, mirroring the JSON
 * serializer. The element-only GetFirmwareUploadRequestFromElement calls the record's XML
 * constructor, and the other four pass it as a delegate to generic helpers that find a named child
 * or a list of children. Every method resolves its own defaults first: a null prefix becomes "ns",
 * and a null manager is created by DefaultNamespaceManager from "ns" and the
 * urn:ieee:std:2030.5:ns namespace.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

public static class FirmwareUploadRequestXmlSerializer
{
	/// <summary>
	/// With both optional arguments omitted, the call becomes new FirmwareUploadRequest(xmlElement,
	/// "ns", a manager built for "ns"). The fallback manager is built from "ns" whatever prefix is
	/// passed.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static FirmwareUploadRequest GetFirmwareUploadRequestFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => new FirmwareUploadRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static FirmwareUploadRequest GetFirmwareUploadRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareUploadRequestFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static FirmwareUploadRequest TryGetFirmwareUploadRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareUploadRequestFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<FirmwareUploadRequest> GetFirmwareUploadRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareUploadRequestFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<FirmwareUploadRequest> TryGetFirmwareUploadRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareUploadRequestFromElement);
}
