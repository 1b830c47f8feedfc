/*
 * Extension methods that read SelmelixChargingStation values from XML elements. Each overload
 * resolves the optional prefix and namespace manager before it does anything else. After that, the
 * first overload builds the record through the internal XML constructor, and the property and
 * array overloads pass that overload as the per-item reader to shared GetObjectFromElement-style
 * helpers.
 */
using Torrinix.Graph;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol;

/// <summary>
/// XML extension readers for SelmelixChargingStation; null prefix and manager fall back to
/// "ns" and the element's default namespace manager.
/// </summary>
public static class SelmelixChargingStationXmlSerializer
{
    /// <summary>
    /// The element must be the station element itself; for example, with no prefix or manager
    /// given, the constructor receives "ns" and the element's default namespace manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixChargingStation GetSelmelixChargingStationFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

	/// <summary>
	/// The defaults are resolved here once and passed down to the helper, so the per-item reader
	/// gets concrete values rather than nulls.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixChargingStation GetSelmelixChargingStationFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixChargingStationFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixChargingStation TryGetSelmelixChargingStationFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixChargingStationFromElement);

	/// <summary>
	/// Like the single-object variants, but collects every matching item into a read-only list.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixChargingStation> GetSelmelixChargingStationArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixChargingStationFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixChargingStation> TryGetSelmelixChargingStationArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixChargingStationFromElement);
}
