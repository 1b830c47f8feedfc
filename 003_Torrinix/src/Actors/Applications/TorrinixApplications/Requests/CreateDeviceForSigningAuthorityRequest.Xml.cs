/*
 * Builds CreateDeviceForSigningAuthorityRequest records from XML elements through extension
 * methods on XmlElement. Every method fills in missing arguments the same way. The prefix falls
 * back to "ns", and the namespace manager falls back to one from DefaultNamespaceManager that
 * pairs "ns" with urn:ieee:std:2030.5:ns, the namespace the record's XmlType attribute declares.
 * The first overload creates the record through its internal XML constructor, which forwards to
 * the AddDeviceRequest base. The others give the resolved prefix, the manager and that overload as
 * converter to the shared helpers.
 */
namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Text.Json;

public static class CreateDeviceForSigningAuthorityRequestXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CreateDeviceForSigningAuthorityRequest GetCreateDeviceForSigningAuthorityRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
	{
		// Prefix and manager default independently, so passing only one of them leaves the other
		// at its "ns"-based default. A manager comes from DefaultNamespaceManager on each call
		// that omits nsmgr.
		return new CreateDeviceForSigningAuthorityRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CreateDeviceForSigningAuthorityRequest GetCreateDeviceForSigningAuthorityRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
	{
		// Defaults are resolved before the helper runs, so the helper always receives a non-null
		// prefix and manager along with the single-element converter.
		return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCreateDeviceForSigningAuthorityRequestFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CreateDeviceForSigningAuthorityRequest TryGetCreateDeviceForSigningAuthorityRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
	{
		// Takes the same arguments as the Get form; how an absent child element is handled is up
		// to TryGetObjectFromElement.
		return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCreateDeviceForSigningAuthorityRequestFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<CreateDeviceForSigningAuthorityRequest> GetCreateDeviceForSigningAuthorityRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
	{
		// Uses the same defaulting and converter as the single-object form, with the array helper
		// in place of the object helper.
		return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCreateDeviceForSigningAuthorityRequestFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<CreateDeviceForSigningAuthorityRequest> TryGetCreateDeviceForSigningAuthorityRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
	{
		return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCreateDeviceForSigningAuthorityRequestFromElement);
	}
}
