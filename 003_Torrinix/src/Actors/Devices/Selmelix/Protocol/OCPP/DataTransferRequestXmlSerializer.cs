/*
 * Reads a DataTransferRequest from XML by reading the messageId child element and building the
 * concrete request it names. When no prefix or namespace manager is given, the prefix defaults to
 * "ns" and a namespace manager is created from the element. Those resolved values are passed on to
 * the concrete readers and the shared helpers. The property-name and array overloads delegate to
 * helpers, with the single-element dispatcher as the reader.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

using Graph;
using System.Xml.Serialization;

public static class DataTransferRequestXmlSerializer
{
	/// <summary>
	/// The ??= inside the switch argument assigns the defaults to the parameters themselves, so the
	/// case arms see the resolved prefix and manager. The fallback arm reads messageId a second
	/// time only to put its value into the JsonException message.
	/// </summary>
	public static DataTransferRequest GetDataTransferRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetStringFromElement("messageId", defaultPrefix ??= "ns", nsmgr ??= xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns")) switch
	{
		"Control" => xmlElement.GetControlRequestFromElement(defaultPrefix ?? "ns", nsmgr),
		"ControlStatus" => xmlElement.GetControlStatusRequestFromElement(defaultPrefix ?? "ns", nsmgr),
		_ => throw new JsonException($"Invalid virtual discriminator: '{xmlElement.GetStringFromElement("messageId", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"))}'.")
	};

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static DataTransferRequest GetDataTransferRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ??= "ns", nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDataTransferRequestFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static DataTransferRequest TryGetDataTransferRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ??= "ns", nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDataTransferRequestFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<DataTransferRequest> GetDataTransferRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ??= "ns", nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDataTransferRequestFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<DataTransferRequest> TryGetDataTransferRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ??= "ns", nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDataTransferRequestFromElement);
}
