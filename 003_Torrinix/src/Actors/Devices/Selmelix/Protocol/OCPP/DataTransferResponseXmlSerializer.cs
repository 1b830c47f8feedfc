/*
 * Extension methods that read DataTransferResponse values out of XmlElement trees. Each public
 * overload first replaces a null prefix with "ns" and a null namespace manager with one created
 * for "ns" and urn:ieee:std:2030.5:ns. It then either calls the XML constructor or passes a lambda
 * to a shared helper, for a named child, for an array, or for their Try forms. The lambda forwards
 * the prefix and manager the helper gives it, so when the helper passes back the resolved values,
 * the fallbacks in the element-only overload do not fire again.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public static class DataTransferResponseXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static DataTransferResponse GetDataTransferResponseFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
	{
		// The fallback manager is created from the literal "ns", not from defaultPrefix, so a
		// caller who passes a custom prefix but no manager gets a manager built for "ns" only.
		return new DataTransferResponse(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static DataTransferResponse GetDataTransferResponseFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
	{
		// Inside the lambda, xmlElement, defaultPrefix and nsmgr are its own parameters, filled in
		// by the helper, and they shadow the outer ones.
		return xmlElement.GetObjectFromElement<DataTransferResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), (XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) => xmlElement.GetDataTransferResponseFromElement(defaultPrefix, nsmgr));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static DataTransferResponse TryGetDataTransferResponseFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
	{
		return xmlElement.TryGetObjectFromElement<DataTransferResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), (XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) => xmlElement.GetDataTransferResponseFromElement(defaultPrefix, nsmgr));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<DataTransferResponse> GetDataTransferResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
	{
		return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), (XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) => xmlElement.GetDataTransferResponseFromElement(defaultPrefix, nsmgr));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<DataTransferResponse> TryGetDataTransferResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
	{
		return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), (XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) => xmlElement.GetDataTransferResponseFromElement(defaultPrefix, nsmgr));
	}
}
