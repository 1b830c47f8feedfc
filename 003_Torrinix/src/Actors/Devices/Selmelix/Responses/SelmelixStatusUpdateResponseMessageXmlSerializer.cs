using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix.Responses;

	/// <summary>
	/// Xml deserializer for <see cref="SelmelixStatusUpdateResponseMessage"/>.
	/// </summary>
    public static class SelmelixStatusUpdateResponseMessageXmlSerializer
    {
    
        /// <summary>
        /// Deserializes the xml element to <see cref="SelmelixStatusUpdateResponseMessage"/> type.
        /// </summary>
        /// <param name="xmlelement">The xml element.</param>
        /// <param name="defaultPrefix">The default namespace prefix.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixStatusUpdateResponseMessage GetSelmelixStatusUpdateResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => new SelmelixStatusUpdateResponseMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        
        /// <summary>
        /// Deserializes the xml element to <see cref="SelmelixStatusUpdateResponseMessage"/> type.
        /// </summary>
        /// <param name="xmlelement">The xml element.</param>
        /// <param name="propertyName">The property name to deserialize.</param>
        /// <param name="defaultPrefix">The default namespace prefix.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixStatusUpdateResponseMessage GetSelmelixStatusUpdateResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement<SelmelixStatusUpdateResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStatusUpdateResponseMessageFromElement);
        
        /// <summary>
        /// Tries to deserializes the xml element to <see cref="SelmelixStatusUpdateResponseMessage"/> type.
        /// </summary>
        /// <param name="xmlelement">The xml element.</param>
        /// <param name="propertyName">The property name to deserialize.</param>
        /// <param name="defaultPrefix">The default namespace prefix.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixStatusUpdateResponseMessage? TryGetSelmelixStatusUpdateResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement<SelmelixStatusUpdateResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStatusUpdateResponseMessageFromElement);
        
        /// <summary>
        /// Deserializes the xml element to <see cref="SelmelixStatusUpdateResponseMessage"/> array type.
        /// </summary>
        /// <param name="xmlelement">The xml element.</param>
        /// <param name="propertyName">The property name to deserialize.</param>
        /// <param name="defaultPrefix">The default namespace prefix.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixStatusUpdateResponseMessage> GetSelmelixStatusUpdateResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement<SelmelixStatusUpdateResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStatusUpdateResponseMessageFromElement);
        
        /// <summary>
        /// Tries to deserialize the xml element to <see cref="SelmelixStatusUpdateResponseMessage"/> array type.
        /// </summary>
        /// <param name="xmlelement">The xml element.</param>
        /// <param name="propertyName">The property name to try deserialize.</param>
        /// <param name="defaultPrefix">The default namespace prefix.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixStatusUpdateResponseMessage>? TryGetSelmelixStatusUpdateResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement<SelmelixStatusUpdateResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStatusUpdateResponseMessageFromElement);
    }
