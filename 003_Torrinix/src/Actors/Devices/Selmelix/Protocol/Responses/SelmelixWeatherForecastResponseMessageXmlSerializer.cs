/*
 * Builds SelmelixWeatherForecastResponseMessage instances from XML, as one object or a list, from
 * the element itself or from a named child. Every overload resolves its defaults on entry, so each
 * one accepts null for both the prefix and the manager. The named and list forms pass the resolved
 * values to shared helpers, with the element reader as the callback.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Protocol;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Responses;

/// <summary>
/// Extension readers that build a SelmelixWeatherForecastResponseMessage from XML, defaulting to the
/// "ns" prefix bound to the 2030.5 namespace.
/// </summary>
public static class SelmelixWeatherForecastResponseMessageXmlSerializer
{
	/// <summary>
	/// Core reader that the other overloads call back for each item; it is the only method here
	/// that calls the message constructor directly.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixWeatherForecastResponseMessage GetSelmelixWeatherForecastResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> new SelmelixWeatherForecastResponseMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	/// <summary>
	/// Get form of the named lookup through GetObjectFromElement; compare it with the nullable Try
	/// form below.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixWeatherForecastResponseMessage GetSelmelixWeatherForecastResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixWeatherForecastResponseMessageFromElement);

	/// <summary>
	/// TryGetObjectFromElement variant; its return type is declared nullable.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixWeatherForecastResponseMessage? TryGetSelmelixWeatherForecastResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixWeatherForecastResponseMessageFromElement);

	/// <summary>
	/// List counterpart using GetObjectArrayFromElement, with the same core reader for each item.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixWeatherForecastResponseMessage> GetSelmelixWeatherForecastResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixWeatherForecastResponseMessageFromElement);
	/// <summary>
	/// Nullable-list variant, delegated to TryGetObjectArrayFromElement.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixWeatherForecastResponseMessage>? TryGetSelmelixWeatherForecastResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixWeatherForecastResponseMessageFromElement);
}
