/*
 * Extension methods on XmlElement that read GetB2CUserProfileResponseMessage values. A missing
 * prefix falls back to "ns", and a missing namespace manager falls back to one built by
 * DefaultNamespaceManager for "ns" and urn:ieee:std:2030.5:ns, so callers parsing a document in
 * that namespace can omit both. The property-name and array variants resolve those defaults first.
 * They then call generic helpers with a static lambda that forwards p and m to the single-element
 * reader, which ends in the response's XmlElement constructor.
 */
using Torrinix.Text.Json;
using System.Collections.Frozen;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace Torrinix.Principals.ServicePrincipals.Responses;

public static class GetB2CUserProfileResponseMessageXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetB2CUserProfileResponseMessage GetGetB2CUserProfileResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Null arguments are replaced here, before construction, so the constructor always gets a
		// non-null prefix and manager.
		return new GetB2CUserProfileResponseMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetB2CUserProfileResponseMessage GetGetB2CUserProfileResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.GetObjectFromElement<GetB2CUserProfileResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, p, m) => xmlElement.GetGetB2CUserProfileResponseMessageFromElement(p, m));
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetB2CUserProfileResponseMessage? TryGetGetB2CUserProfileResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// This Try reader and the Try array reader below declare nullable results, while the
		// matching Get readers do not.
		return xmlElement.TryGetObjectFromElement<GetB2CUserProfileResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, p, m) => xmlElement.GetGetB2CUserProfileResponseMessageFromElement(p, m));
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetB2CUserProfileResponseMessage> GetGetB2CUserProfileResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.GetObjectArrayFromElement<GetB2CUserProfileResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, p, m) => xmlElement.GetGetB2CUserProfileResponseMessageFromElement(p, m));
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetB2CUserProfileResponseMessage>? TryGetGetB2CUserProfileResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// A fresh default manager is built on each call that omits nsmgr. Passing one in lets
		// repeated calls share it.
		return xmlElement.TryGetObjectArrayFromElement<GetB2CUserProfileResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, p, m) => xmlElement.GetGetB2CUserProfileResponseMessageFromElement(p, m));
	}
}
