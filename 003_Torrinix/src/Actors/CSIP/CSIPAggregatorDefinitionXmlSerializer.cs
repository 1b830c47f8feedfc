/*
 * Extension methods that build CSIPAggregatorDefinition values from XmlElement nodes, singly or as
 * lists. Each overload replaces a missing prefix with "ns" and a missing namespace manager with
 * one from DefaultNamespaceManager, for the same namespace URI that ToXmlAsync writes. The first
 * overload then calls the internal XML constructor directly, and the others pass it to a shared
 * helper as the per-object converter.
 */
#nullable enable
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
namespace Torrinix.Actors.CSIP;

public static class CSIPAggregatorDefinitionXmlSerializer
{
	/// <summary>
	/// With no optional arguments, the prefix resolves to "ns" and the manager is built from "ns"
	/// and "urn:ieee:std:2030.5:ns". The constructor then looks up certificateName and the other
	/// child elements with that prefix.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Torrinix.Actors.CSIP.CSIPAggregatorDefinition? GetCSIPAggregatorDefinitionFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		new Torrinix.Actors.CSIP.CSIPAggregatorDefinition(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Torrinix.Actors.CSIP.CSIPAggregatorDefinition? GetCSIPAggregatorDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCSIPAggregatorDefinitionFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Torrinix.Actors.CSIP.CSIPAggregatorDefinition? TryGetCSIPAggregatorDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCSIPAggregatorDefinitionFromElement);

	/// <summary>
	/// The ?? defaults are evaluated once, before the helper runs, so this method builds at most
	/// one default manager per call, whatever the list length. Passing nsmgr skips building it.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::System.Collections.Generic.IReadOnlyList<Torrinix.Actors.CSIP.CSIPAggregatorDefinition>? GetCSIPAggregatorDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCSIPAggregatorDefinitionFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::System.Collections.Generic.IReadOnlyList<Torrinix.Actors.CSIP.CSIPAggregatorDefinition>? TryGetCSIPAggregatorDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCSIPAggregatorDefinitionFromElement);
}
