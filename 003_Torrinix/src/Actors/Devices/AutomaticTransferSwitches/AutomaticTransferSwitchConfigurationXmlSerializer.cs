/*
 * Extension methods on XmlElement that read AutomaticTransferSwitchConfiguration values, the XML
 * counterpart of the JSON readers. Each method fills in a missing prefix with "ns" and a missing
 * namespace manager with one that binds "ns" to urn:ieee:std:2030.5:ns, then either calls the
 * type's XML constructor directly or passes this class's element reader to the shared
 * GetObjectFromElement, TryGetObjectFromElement and array helpers for a named child. Every nested
 * read gets the resolved prefix and manager.
 */
using Torrinix.Actors.Configuration;
using System.Collections.Generic;
using System.Xml;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.AutomaticTransferSwitches;

namespace Torrinix.Actors.Devices.AutomaticTransferSwitches;

/// <summary>
/// Provides a class for reading an AutomaticTransferSwitchConfiguration from xml
/// </summary>
public static class AutomaticTransferSwitchConfigurationXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AutomaticTransferSwitchConfiguration GetAutomaticTransferSwitchConfigurationFromElement(
		this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// The prefix and manager travel together. With neither given, both default so that "ns"
		// maps to urn:ieee:std:2030.5:ns. A caller-supplied prefix with no manager still gets a
		// manager that binds only "ns".
		return new AutomaticTransferSwitchConfiguration(xmlElement, defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AutomaticTransferSwitchConfiguration GetAutomaticTransferSwitchConfigurationFromElement(
		this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Finds the child named propertyName and converts it with the single-element reader.
		return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
			GetAutomaticTransferSwitchConfigurationFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AutomaticTransferSwitchConfiguration? TryGetAutomaticTransferSwitchConfigurationFromElement(
		this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Same lookup as above, but the return type is nullable, so callers must handle null.
		return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
			GetAutomaticTransferSwitchConfigurationFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AutomaticTransferSwitchConfiguration> GetAutomaticTransferSwitchConfigurationArrayFromElement(
		this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Converts each item of the named child collection into a configuration.
		return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
			GetAutomaticTransferSwitchConfigurationFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AutomaticTransferSwitchConfiguration>? TryGetAutomaticTransferSwitchConfigurationArrayFromElement(
		this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Nullable form of the array read, with the same defaults for prefix and manager.
		return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
			GetAutomaticTransferSwitchConfigurationFromElement);
	}
}
