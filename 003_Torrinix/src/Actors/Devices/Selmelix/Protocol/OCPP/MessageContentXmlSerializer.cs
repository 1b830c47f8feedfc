using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
	/// <summary>
	/// Provides methods for retrieving and deserializing MessageContent objects from XML
	/// data.
	/// </summary>
	/// <remarks>The MessageContentXmlSerializer class is typically used to extract MessageContent
	/// information from OCPP-related XML payloads. All methods are extension methods on XmlElement, allowing direct use
	/// on XML nodes. The class is optimized for aggressive inlining to maximize performance in high-throughput scenarios.</remarks>
	public static class MessageContentXmlSerializer
	{
        /// <summary>
        /// Parses an MessageContent element from the specified XML element using the provided namespace prefix and namespace
        /// manager.
        /// </summary>
        /// <param name="xmlElement">The XML element representing the MessageContent element. Cannot be null.</param>
        /// <param name="defaultPrefix">The namespace prefix of the MessageContent element. If null, "ns" is used.</param>
        /// <param name="nsmgr">The namespace manager used to resolve namespaces within the XML. If null, a default namespace manager is
        /// created using the 2030.5:ns urn.</param>
        /// <returns>An MessageContent instance constructed from the specified XML element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static MessageContent GetMessageContentFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new MessageContent(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());




        /// <summary>
        /// Parses an MessageContent message from the specified XML element using the provided namespace prefix and namespace
        /// manager.
        /// </summary>
        /// <param name="xmlElement">The XML element representing the MessageContent message. Cannot be null.</param>
        /// <param name="propertyName">The name of the child element representing the MessageContent message.</param>
        /// <param name="defaultPrefix">The namespace prefix of the MessageContent message. If null, "ns" is used.</param>
        /// <param name="nsmgr">The namespace manager used to resolve namespaces within the XML. If null, a default namespace manager is
        /// created using the 2030.5:ns urn.</param>
        /// <returns>An MessageContent instance constructed from the specified child element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static MessageContent GetMessageContentFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetMessageContentFromElement);


        /// <summary>
        /// Attempts to parse an MessageContent message from the specified XML element using the provided namespace prefix and namespace
        /// manager.
        /// </summary>
        /// <param name="xmlElement">The XML element representing the MessageContent message. Cannot be null.</param>
        /// <param name="propertyName">The name of the child element representing the MessageContent message.</param>
        /// <param name="defaultPrefix">The namespace prefix of the MessageContent message. If null, "ns" is used.</param>
        /// <param name="nsmgr">The namespace manager used to resolve namespaces within the XML. If null, a default namespace manager is
        /// created using the 2030.5:ns urn.</param>
        /// <returns>An MessageContent instance constructed from the specified child element, or null if it is not present.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static MessageContent? TryGetMessageContentFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetMessageContentFromElement);


        /// <summary>
        /// Parses an array of MessageContent elements from the specified XML element using the provided namespace prefix and namespace
        /// manager.
        /// </summary>
        /// <param name="xmlElement">The XML element representing the parent of the child array. Cannot be null.</param>
        /// <param name="propertyName">The name of the child element containing an array of MessageContent messages.</param>
        /// <param name="defaultPrefix">The namespace prefix of the MessageContent message. If null, "ns" is used.</param>
        /// <param name="nsmgr">The namespace manager used to resolve namespaces within the XML. If null, a default namespace manager is
        /// created using the 2030.5:ns urn.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<MessageContent> GetMessageContentArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetMessageContentFromElement);


        /// <summary>
        /// Attempts to parse an array of MessageContent elements from the specified XML element using the provided namespace prefix and namespace
        /// manager.
        /// </summary>
        /// <param name="xmlElement">The XML element representing the parent of the child array. Cannot be null.</param>
        /// <param name="propertyName">The name of the child element containing an array of MessageContent messages.</param>
        /// <param name="defaultPrefix">The namespace prefix of the MessageContent message. If null, "ns" is used.</param>
        /// <param name="nsmgr">The namespace manager used to resolve namespaces within the XML. If null, a default namespace manager is
        /// created using the 2030.5:ns urn.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<MessageContent> TryGetMessageContentArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetMessageContentFromElement);
	}
}
