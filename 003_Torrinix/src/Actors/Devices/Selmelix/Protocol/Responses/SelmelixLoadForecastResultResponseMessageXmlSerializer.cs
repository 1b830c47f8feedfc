/*
 * Static extension readers that build SelmelixLoadForecastResultResponseMessage from an
 * XmlElement, either from the element itself or from a named child, one at a time or as read-only
 * lists. Each method first settles a namespace prefix and an XmlNamespaceManager, using the prefix
 * "ns" and a manager from DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns") when the caller
 * passes null. It then either calls the record's internal XML constructor or hands the
 * single-element reader as a delegate to the generic object helpers.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

using JetBrains.Annotations;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Responses;

/// <summary>
/// Extension readers that build SelmelixLoadForecastResultResponseMessage from XML elements in the
/// IEEE 2030.5 namespace.
/// </summary>
[PublicAPI]
public static class SelmelixLoadForecastResultResponseMessageXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixLoadForecastResultResponseMessage GetSelmelixLoadForecastResultResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// With both optional arguments left out, this becomes new(xmlElement, "ns",
		// xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")). A ?? fallback is
		// evaluated only when its argument is null, so a caller's manager is used as given. The
		// constructor looks up the "result" child with an empty prefix and passes defaultPrefix
		// only to the base record.
		return new SelmelixLoadForecastResultResponseMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixLoadForecastResultResponseMessage GetSelmelixLoadForecastResultResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixLoadForecastResultResponseMessageFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixLoadForecastResultResponseMessage? TryGetSelmelixLoadForecastResultResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Differs from the overload above only in the helper it calls and in its nullable return
		// type.
		return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixLoadForecastResultResponseMessageFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixLoadForecastResultResponseMessage> GetSelmelixLoadForecastResultResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixLoadForecastResultResponseMessageFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixLoadForecastResultResponseMessage>? TryGetSelmelixLoadForecastResultResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// The prefix and manager are resolved once per call and passed to the list helper together
		// with the single-element reader.
		return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixLoadForecastResultResponseMessageFromElement);
	}
}
