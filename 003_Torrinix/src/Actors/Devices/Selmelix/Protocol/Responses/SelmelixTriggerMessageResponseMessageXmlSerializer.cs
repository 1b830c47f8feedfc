/*
 * Static extension readers that build SelmelixTriggerMessageResponseMessage from an XmlElement,
 * either from the element itself or from a named child, one at a time or as read-only lists. Every
 * method first replaces a null prefix with "ns" and a null namespace manager with one from
 * DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"). It then calls the record's internal XML
 * constructor or passes the single-element reader to a generic object or array helper.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

using JetBrains.Annotations;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Responses;

/// <summary>
/// Extension readers that build SelmelixTriggerMessageResponseMessage from XML in the IEEE 2030.5
/// namespace.
/// </summary>
[PublicAPI]
public static class SelmelixTriggerMessageResponseMessageXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixTriggerMessageResponseMessage GetSelmelixTriggerMessageResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// For example, defaultPrefix "p" with a null nsmgr gives the prefix "p" with the fallback
		// manager built for "ns". Passing both values uses them unchanged. Inside the constructor,
		// the "result" child is read with an empty prefix and the supplied manager.
		return new SelmelixTriggerMessageResponseMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixTriggerMessageResponseMessage GetSelmelixTriggerMessageResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixTriggerMessageResponseMessageFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixTriggerMessageResponseMessage? TryGetSelmelixTriggerMessageResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Same as the overload above except for the Try helper and the nullable return type.
		return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixTriggerMessageResponseMessageFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixTriggerMessageResponseMessage> GetSelmelixTriggerMessageResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixTriggerMessageResponseMessageFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixTriggerMessageResponseMessage>? TryGetSelmelixTriggerMessageResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// The prefix and manager are resolved once for the call and go to the list helper along
		// with the single-element reader.
		return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixTriggerMessageResponseMessageFromElement);
	}
}
