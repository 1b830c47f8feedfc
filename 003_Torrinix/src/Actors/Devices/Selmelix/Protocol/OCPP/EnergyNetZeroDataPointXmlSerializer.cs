using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// Deserializes a <see cref="EnergyNetZeroDataPoint"/> from an <see cref="XmlElement"/>.
/// </summary>
public static class EnergyNetZeroDataPointXmlSerializer
{
	/// <summary>
	/// Deserializes a <see cref="EnergyNetZeroDataPoint"/> from an Xml element.
	/// </summary>
	/// <param name="xmlElement">The XmlElement parser element to be serialized.</param>
	/// <param name="defaultPrefix">The default namespace prefix to use.</param>
	/// <returns>The new <see cref="EnergyNetZeroDataPoint"/> from the Xml data.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static EnergyNetZeroDataPoint GetEnergyNetZeroDataPointFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	/// <summary>
	/// Deserializes a <see cref="EnergyNetZeroDataPoint"/> from an Xml element.
	/// </summary>
	/// <param name="xmlElement">The parent Xml element.</param>
	/// <param name="propertyName">The name of the element to deserialize.</param>
	/// <param name="defaultPrefix">The default namespace prefix to use.</param>
	/// <returns>The new <see cref="EnergyNetZeroDataPoint"/> from the Xml data.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static EnergyNetZeroDataPoint? GetEnergyNetZeroDataPointFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEnergyNetZeroDataPointFromElement);

	/// <summary>
	/// The Try form is used for an optional child, while GetEnergyNetZeroDataPointFromElement with
	/// a property name is used for an expected one. Both default to the "ns" prefix bound to
	/// "urn:ieee:std:2030.5:ns".
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static EnergyNetZeroDataPoint? TryGetEnergyNetZeroDataPointFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEnergyNetZeroDataPointFromElement);

	/// <summary>
	/// Each item is built by GetEnergyNetZeroDataPointFromElement, so every item gets the same
	/// prefix and namespace manager defaults as a single element.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<EnergyNetZeroDataPoint>? GetEnergyNetZeroDataPointArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEnergyNetZeroDataPointFromElement);

	/// <summary>
	/// This is the optional counterpart of the array reader above, and it takes the same "ns"
	/// defaults.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<EnergyNetZeroDataPoint>? TryGetEnergyNetZeroDataPointArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEnergyNetZeroDataPointFromElement);
}
