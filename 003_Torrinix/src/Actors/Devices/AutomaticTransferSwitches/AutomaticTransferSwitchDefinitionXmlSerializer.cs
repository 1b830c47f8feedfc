/*
 * Extension methods on XmlElement that read AutomaticTransferSwitchDefinition values. A missing
 * prefix becomes "ns" and a missing namespace manager becomes one that binds "ns" to
 * urn:ieee:std:2030.5:ns. The single-element reader then calls the definition's XML constructor,
 * which reads the base fields and the optional configuration child with that same prefix and
 * manager. The named-child and array overloads hand this class's element reader to the shared
 * helpers.
 */
using Torrinix.Actors.Configuration;
using System.Collections.Generic;
using System.Xml;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.AutomaticTransferSwitches;

namespace Torrinix.Actors.Devices.AutomaticTransferSwitches;

/// <summary>
/// Provides a class for reading an AutomaticTransferSwitchDefinition from xml
/// </summary>
public static class AutomaticTransferSwitchDefinitionXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AutomaticTransferSwitchDefinition GetAutomaticTransferSwitchDefinitionFromElement(
		this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// With neither argument given, lookups use prefix "ns" against the standard namespace. A
		// supplied prefix paired with the default manager still has only "ns" bound.
		return new AutomaticTransferSwitchDefinition(xmlElement, defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AutomaticTransferSwitchDefinition GetAutomaticTransferSwitchDefinitionFromElement(
		this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Locates the child named propertyName and converts it into a definition.
		return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
			GetAutomaticTransferSwitchDefinitionFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AutomaticTransferSwitchDefinition? TryGetAutomaticTransferSwitchDefinitionFromElement(
		this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Nullable form of the named-child read.
		return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
			GetAutomaticTransferSwitchDefinitionFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AutomaticTransferSwitchDefinition> GetAutomaticTransferSwitchDefinitionArrayFromElement(
		this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Converts each item of the named child collection into a definition.
		return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
			GetAutomaticTransferSwitchDefinitionFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AutomaticTransferSwitchDefinition>? TryGetAutomaticTransferSwitchDefinitionArrayFromElement(
		this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Nullable form of the array read, with the same prefix and manager defaults.
		return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
			GetAutomaticTransferSwitchDefinitionFromElement);
	}
}
