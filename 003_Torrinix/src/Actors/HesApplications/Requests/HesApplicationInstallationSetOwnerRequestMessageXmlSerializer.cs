/*
 * Extension methods that rebuild HesApplicationInstallationSetOwnerRequestMessage instances from
 * XmlElement nodes. Each method fills in defaults the same way: a missing prefix becomes "ns", and
 * a missing namespace manager is built by DefaultNamespaceManager, mapping "ns" to the namespace
 * URI. The ?? operator builds that manager only when nsmgr is null. The direct overload calls the
 * internal XML constructor, and the others pass the FromElement method group to a generic helper
 * that finds the named child or children. The Try variants return nullable results.
 */
namespace Torrinix.Actors.HesApplications.Requests;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;

public static class HesApplicationInstallationSetOwnerRequestMessageXmlSerializer
{
	/// <summary>
	/// Example: called with only an element, this resolves the prefix to "ns" and creates a manager
	/// that binds "ns"; when both are passed, they are used unchanged. The two defaults are
	/// resolved independently of each other.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static HesApplicationInstallationSetOwnerRequestMessage GetHesApplicationInstallationSetOwnerRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> new(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	/// <summary>
	/// Locates the child named propertyName and parses it with the element overload, using the
	/// resolved prefix and manager.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static HesApplicationInstallationSetOwnerRequestMessage GetHesApplicationInstallationSetOwnerRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationInstallationSetOwnerRequestMessageFromElement);

	/// <summary>
	/// Same lookup, but the nullable result lets the helper signal a missing child.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static HesApplicationInstallationSetOwnerRequestMessage? TryGetHesApplicationInstallationSetOwnerRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationInstallationSetOwnerRequestMessageFromElement);

	/// <summary>
	/// Collects the children under propertyName and parses each one with the element overload.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<HesApplicationInstallationSetOwnerRequestMessage> GetHesApplicationInstallationSetOwnerRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationInstallationSetOwnerRequestMessageFromElement);

	/// <summary>
	/// Nullable counterpart of the array read, with defaults resolved exactly as in the other
	/// overloads.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<HesApplicationInstallationSetOwnerRequestMessage>? TryGetHesApplicationInstallationSetOwnerRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationInstallationSetOwnerRequestMessageFromElement);
}
