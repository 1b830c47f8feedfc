/*
 * Builds RemoveSigningAuthorityRequest records from XML elements through extension methods on
 * XmlElement. Each method defaults the prefix to "ns" and the namespace manager to one from
 * DefaultNamespaceManager that binds "ns" to urn:ieee:std:2030.5:ns. The first overload calls the
 * internal XML constructor. That constructor reads the "id" child with GetGuidFromElement and
 * "purgeCertificate" with TryGetBooleanFromElement, both through that prefix and manager. The
 * other methods pass the resolved values and that overload, as converter, to the shared helpers.
 */
namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Text.Json;

public static class RemoveSigningAuthorityRequestXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveSigningAuthorityRequest GetRemoveSigningAuthorityRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
	{
		// The default namespace matches the one the record's ToXmlAsync uses for its
		// RemoveSigningAuthorityRequest start element.
		return new RemoveSigningAuthorityRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveSigningAuthorityRequest GetRemoveSigningAuthorityRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
	{
		// Defaults are resolved before the helper runs, so the converter gets a non-null prefix
		// and manager.
		return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveSigningAuthorityRequestFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveSigningAuthorityRequest TryGetRemoveSigningAuthorityRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
	{
		// How an absent child element is handled is left to TryGetObjectFromElement.
		return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveSigningAuthorityRequestFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveSigningAuthorityRequest> GetRemoveSigningAuthorityRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
	{
		// Uses the same defaulting as the single-object form, with one converter reused for the
		// array's items.
		return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveSigningAuthorityRequestFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveSigningAuthorityRequest> TryGetRemoveSigningAuthorityRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
	{
		// Uses the Try form of the array helper, with the same prefix, manager and converter as
		// the Get form.
		return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveSigningAuthorityRequestFromElement);
	}
}
