using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// Deserializes a <see cref="ControlStatusRequest"/> from an <see cref="XmlElement"/>.
/// </summary>
public static class ControlStatusRequestXmlSerializer
{
	/// <summary>
	/// Deserializes a <see cref="ControlStatusRequest"/> from an Xml element.
	/// </summary>
	/// <param name="xmlElement">The XmlElement parser element to be serialized.</param>
	/// <param name="defaultPrefix">The default namespace prefix to use.</param>
	/// <returns>The new <see cref="ControlStatusRequest"/> from the Xml data.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ControlStatusRequest GetControlStatusRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	/// <summary>
	/// Deserializes a <see cref="ControlStatusRequest"/> from an Xml element.
	/// </summary>
	/// <param name="xmlElement">The parent Xml element.</param>
	/// <param name="propertyName">The name of the element to deserialize.</param>
	/// <param name="defaultPrefix">The default namespace prefix to use.</param>
	/// <returns>The new <see cref="ControlStatusRequest"/> from the Xml data.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ControlStatusRequest? GetControlStatusRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlStatusRequestFromElement);

	/// <summary>
	/// Used for an optional child. When no prefix or manager is given, it binds "ns" to
	/// "urn:ieee:std:2030.5:ns", the same as the required reader above.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ControlStatusRequest? TryGetControlStatusRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlStatusRequestFromElement);

	/// <summary>
	/// Every item in the list goes through GetControlStatusRequestFromElement with the same prefix
	/// and manager, so each one reads its "data" child with an empty prefix.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ControlStatusRequest>? GetControlStatusRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlStatusRequestFromElement);

	/// <summary>
	/// This is the optional form of the array reader, with the same "ns" and
	/// "urn:ieee:std:2030.5:ns" defaults as the other readers.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ControlStatusRequest>? TryGetControlStatusRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlStatusRequestFromElement);
}
