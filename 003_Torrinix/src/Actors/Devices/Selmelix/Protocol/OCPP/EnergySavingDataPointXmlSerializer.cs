/*
 * Extension methods that turn XmlElement nodes into EnergySavingDataPoint values, one at a time,
 * from a named child, or as a list, each with a Try form. Before doing anything else, every
 * overload resolves a missing prefix to "ns" and a missing namespace manager to one built for "ns"
 * and urn:ieee:std:2030.5:ns. The element-only overload hands these to the EnergySavingDataPoint
 * XML constructor. The others give a shared helper the resolved values plus a lambda that calls
 * the element-only overload with whatever prefix and manager the helper passes on.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public static class EnergySavingDataPointXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static EnergySavingDataPoint GetEnergySavingDataPointFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
	{
		// Because ?? short-circuits, a new namespace manager is built only on calls that lack one,
		// and it is built on every such call; passing a manager in avoids that.
		return new EnergySavingDataPoint(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static EnergySavingDataPoint GetEnergySavingDataPointFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
	{
		return xmlElement.GetObjectFromElement<EnergySavingDataPoint>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), (XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) => xmlElement.GetEnergySavingDataPointFromElement(defaultPrefix, nsmgr));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static EnergySavingDataPoint TryGetEnergySavingDataPointFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
	{
		return xmlElement.TryGetObjectFromElement<EnergySavingDataPoint>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), (XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) => xmlElement.GetEnergySavingDataPointFromElement(defaultPrefix, nsmgr));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<EnergySavingDataPoint> GetEnergySavingDataPointArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
	{
		// Resolving the manager here, before the helper runs, lets one instance serve the whole
		// list rather than one per item, provided the helper forwards it to the lambda.
		return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), (XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) => xmlElement.GetEnergySavingDataPointFromElement(defaultPrefix, nsmgr));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<EnergySavingDataPoint> TryGetEnergySavingDataPointArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
	{
		return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), (XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) => xmlElement.GetEnergySavingDataPointFromElement(defaultPrefix, nsmgr));
	}
}
