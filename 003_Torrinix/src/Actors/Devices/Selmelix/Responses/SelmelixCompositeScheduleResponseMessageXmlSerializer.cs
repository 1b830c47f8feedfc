using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix.Responses;

	/// <summary>
	/// Xml deserializer for <see cref="SelmelixCompositeScheduleResponseMessage"/>.
	/// </summary>
    public static class SelmelixCompositeScheduleResponseMessageXmlSerializer
    {
    
        /// <summary>
        /// Deserializes the xml element to <see cref="SelmelixCompositeScheduleResponseMessage"/> type.
        /// </summary>
        /// <param name="xmlelement">The xml element.</param>
        /// <param name="defaultPrefix">The default namespace prefix.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixCompositeScheduleResponseMessage GetSelmelixCompositeScheduleResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => new SelmelixCompositeScheduleResponseMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        
        /// <summary>
        /// Deserializes the xml element to <see cref="SelmelixCompositeScheduleResponseMessage"/> type.
        /// </summary>
        /// <param name="xmlelement">The xml element.</param>
        /// <param name="propertyName">The property name to deserialize.</param>
        /// <param name="defaultPrefix">The default namespace prefix.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixCompositeScheduleResponseMessage GetSelmelixCompositeScheduleResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement<SelmelixCompositeScheduleResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixCompositeScheduleResponseMessageFromElement);
        
        /// <summary>
        /// Tries to deserializes the xml element to <see cref="SelmelixCompositeScheduleResponseMessage"/> type.
        /// </summary>
        /// <param name="xmlelement">The xml element.</param>
        /// <param name="propertyName">The property name to deserialize.</param>
        /// <param name="defaultPrefix">The default namespace prefix.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixCompositeScheduleResponseMessage? TryGetSelmelixCompositeScheduleResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement<SelmelixCompositeScheduleResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixCompositeScheduleResponseMessageFromElement);
        
        /// <summary>
        /// Deserializes the xml element to <see cref="SelmelixCompositeScheduleResponseMessage"/> array type.
        /// </summary>
        /// <param name="xmlelement">The xml element.</param>
        /// <param name="propertyName">The property name to deserialize.</param>
        /// <param name="defaultPrefix">The default namespace prefix.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixCompositeScheduleResponseMessage> GetSelmelixCompositeScheduleResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement<SelmelixCompositeScheduleResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixCompositeScheduleResponseMessageFromElement);
        
        /// <summary>
        /// Tries to deserialize the xml element to <see cref="SelmelixCompositeScheduleResponseMessage"/> array type.
        /// </summary>
        /// <param name="xmlelement">The xml element.</param>
        /// <param name="propertyName">The property name to try deserialize.</param>
        /// <param name="defaultPrefix">The default namespace prefix.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixCompositeScheduleResponseMessage>? TryGetSelmelixCompositeScheduleResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement<SelmelixCompositeScheduleResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixCompositeScheduleResponseMessageFromElement);
    }
