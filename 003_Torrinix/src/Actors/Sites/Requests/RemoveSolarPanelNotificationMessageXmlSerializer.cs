using System.Collections.Generic;
using System.Xml;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Torrinix.Actors.Sites.Requests;

/// <summary>
/// Xml serializer for <see cref="RemoveSolarPanelNotificationMessage"/>
/// </summary>
public static class RemoveSolarPanelNotificationMessageXmlSerializer
{
	/// <summary>
	/// Deserializes xml into <see cref="RemoveSolarPanelNotificationMessage"/>
	/// </summary>
	/// <param name="xmlElement">The xml to deserialize</param>
	/// <param name="defaultPrefix">The default xml prefix</param>
	/// <param name="nsmgr">The xml name space manager</param>
	/// <returns>Instance of <see cref="RemoveSolarPanelNotificationMessage"/></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveSolarPanelNotificationMessage GetRemoveSolarPanelNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new RemoveSolarPanelNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	/// <summary>
	/// Deserializes xml into <see cref="RemoveSolarPanelNotificationMessage"/>
	/// </summary>
	/// <param name="xmlElement">The xml to deserialize</param>
	/// <param name="propertyName">The name of the xml element</param>
	/// <param name="defaultPrefix">The default xml prefix</param>
	/// <param name="nsmgr">The xml name space manager</param>
	/// <returns>Instance of <see cref="RemoveSolarPanelNotificationMessage"/></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveSolarPanelNotificationMessage GetRemoveSolarPanelNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveSolarPanelNotificationMessageFromElement);

	/// <summary>
	/// Deserializes xml into <see cref="RemoveSolarPanelNotificationMessage"/>
	/// </summary>
	/// <param name="xmlElement">The xml to deserialize</param>
	/// <param name="propertyName">The name of the xml element</param>
	/// <param name="defaultPrefix">The default xml prefix</param>
	/// <param name="nsmgr">The xml name space manager</param>
	/// <returns>Instance of <see cref="RemoveSolarPanelNotificationMessage"/></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveSolarPanelNotificationMessage? TryGetRemoveSolarPanelNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveSolarPanelNotificationMessageFromElement);

	/// <summary>
	/// Deserializes xml into an array of <see cref="RemoveSolarPanelNotificationMessage"/>
	/// </summary>
	/// <param name="xmlElement">The xml to deserialize</param>
	/// <param name="propertyName">The name of the xml element</param>
	/// <param name="defaultPrefix">The default xml prefix</param>
	/// <param name="nsmgr">The xml name space manager</param>
	/// <returns>Collection of <see cref="IReadOnlyList{RemoveSolarPanelNotificationMessage}"/></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveSolarPanelNotificationMessage> GetRemoveSolarPanelNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveSolarPanelNotificationMessageFromElement);

	/// <summary>
	/// Deserializes xml into an array of <see cref="RemoveSolarPanelNotificationMessage"/>
	/// </summary>
	/// <param name="xmlElement">The xml to deserialize</param>
	/// <param name="propertyName">The name of the xml element</param>
	/// <param name="defaultPrefix">The default xml prefix</param>
	/// <param name="nsmgr">The xml name space manager</param>
	/// <returns>Collection of <see cref="IReadOnlyList{RemoveSolarPanelNotificationMessage}"/></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveSolarPanelNotificationMessage>? TryGetRemoveSolarPanelNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveSolarPanelNotificationMessageFromElement);
}
