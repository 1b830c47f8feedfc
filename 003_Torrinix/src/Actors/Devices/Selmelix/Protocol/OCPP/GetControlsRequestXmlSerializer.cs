/*
 * Extension methods that read GetControlsRequest values from XmlElement trees, as one element, as
 * a named child, or as a list, with Try forms for the latter two. A null prefix becomes "ns" and a
 * null namespace manager becomes one built for "ns" and urn:ieee:std:2030.5:ns. When both are
 * omitted, the prefix used in lookups is the one the fallback manager was made for. The
 * element-only overload calls the internal XML constructor, and the others give a shared helper
 * the resolved values along with a lambda that reuses that overload.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public static class GetControlsRequestXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetControlsRequest GetGetControlsRequestFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
	{
		// The XML constructor is internal, so code outside the assembly reaches it only through
		// these methods.
		return new GetControlsRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetControlsRequest GetGetControlsRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
	{
		return xmlElement.GetObjectFromElement<GetControlsRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), (XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) => xmlElement.GetGetControlsRequestFromElement(defaultPrefix, nsmgr));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetControlsRequest TryGetGetControlsRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
	{
		// The lambda's parameters shadow the method's own, and it gets its element, prefix and
		// manager from TryGetObjectFromElement, not from this call.
		return xmlElement.TryGetObjectFromElement<GetControlsRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), (XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) => xmlElement.GetGetControlsRequestFromElement(defaultPrefix, nsmgr));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetControlsRequest> GetGetControlsRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
	{
		return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), (XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) => xmlElement.GetGetControlsRequestFromElement(defaultPrefix, nsmgr));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetControlsRequest> TryGetGetControlsRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
	{
		return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), (XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) => xmlElement.GetGetControlsRequestFromElement(defaultPrefix, nsmgr));
	}
}
