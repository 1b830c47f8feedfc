/*
 * Supplies XmlElement extension methods that parse EventType values from XML, singly or as arrays.
 * Each fills a missing prefix with "ns" and a missing namespace manager with one from
 * DefaultNamespaceManager, built for "ns" and the 2030.5 namespace. It then either calls the XML
 * constructor or hands GetEventTypeFromElement to a shared helper as the factory for each element.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace Torrinix.Actors.Devices.Selmelix;     // Actual file namespace


public static class EventTypeXmlSerializer
{
	#region GetEventTypeFromElement

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static EventType GetEventTypeFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// The fallback manager is built for the prefix "ns" only, so a caller who passes a
		// different prefix should also pass a manager that binds it. Because of ??, the manager is
		// created only when none is given.
		return new EventType(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static EventType? GetEventTypeFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Looks up the named child element and parses it. Unlike the JSON counterpart, the return
		// type here is nullable.
		return xmlElement.GetObjectFromElement<EventType>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEventTypeFromElement);
	}

	#endregion


	#region TryGetEventTypeFromElement

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static EventType? TryGetEventTypeFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.TryGetObjectFromElement<EventType>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEventTypeFromElement);
	}

	#endregion

	#region GetEventTypeArrayFromElement

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<EventType> GetEventTypeArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Uses the same defaults as above and passes GetEventTypeFromElement to the shared array
		// helper.
		return xmlElement.GetObjectArrayFromElement<EventType>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEventTypeFromElement);
	}
	#endregion

	#region TryGetEventTypeArrayFromElement

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<EventType>? TryGetEventTypeArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// This is the Try form of the array lookup, and its list result is nullable.
		return xmlElement.TryGetObjectArrayFromElement<EventType>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEventTypeFromElement);
	}

	#endregion

}
