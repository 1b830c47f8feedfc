/*
 * Extension methods that build MirrorUsagePointConfiguration values from XmlElement nodes, singly
 * or as lists. They use the same defaults as the CSIPAggregatorDefinition reader: prefix "ns" and
 * a manager from DefaultNamespaceManager for the IEEE 2030.5 namespace URI. The single-element
 * overload calls the type's XML constructor. The other four pass it, as
 * GetMirrorUsagePointConfigurationFromElement, to the shared object, try-object, array and
 * try-array element helpers.
 */
#nullable enable
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
namespace Torrinix.Actors.CSIP;

public static class MirrorUsagePointConfigurationXmlSerializer
{
	/// <summary>
	/// Only null arguments are replaced. A caller-supplied prefix is passed through unchanged, even
	/// when nsmgr is left to default to the manager built for "ns".
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Torrinix.Actors.CSIP.MirrorUsagePointConfiguration? GetMirrorUsagePointConfigurationFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		new Torrinix.Actors.CSIP.MirrorUsagePointConfiguration(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Torrinix.Actors.CSIP.MirrorUsagePointConfiguration? GetMirrorUsagePointConfigurationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetMirrorUsagePointConfigurationFromElement);

	/// <summary>
	/// Differs from the Get overload above only in delegating to TryGetObjectFromElement; the
	/// converter and the defaults are the same.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Torrinix.Actors.CSIP.MirrorUsagePointConfiguration? TryGetMirrorUsagePointConfigurationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetMirrorUsagePointConfigurationFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::System.Collections.Generic.IReadOnlyList<Torrinix.Actors.CSIP.MirrorUsagePointConfiguration>? GetMirrorUsagePointConfigurationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetMirrorUsagePointConfigurationFromElement);

	/// <summary>
	/// As in the Get array overload, the defaults are computed once, before
	/// TryGetObjectArrayFromElement runs, so at most one default manager is built per call.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::System.Collections.Generic.IReadOnlyList<Torrinix.Actors.CSIP.MirrorUsagePointConfiguration>? TryGetMirrorUsagePointConfigurationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetMirrorUsagePointConfigurationFromElement);
}
