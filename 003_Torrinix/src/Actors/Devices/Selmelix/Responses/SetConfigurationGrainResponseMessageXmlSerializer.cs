using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix.Responses;

	/// <summary>
	/// Xml deserializer for <see cref="SetConfigurationGrainResponseMessage"/>.
	/// </summary>
    public static class SetConfigurationGrainResponseMessageXmlSerializer
    {
    
        /// <summary>
        /// Deserializes the xml element to <see cref="SetConfigurationGrainResponseMessage"/> type.
        /// </summary>
        /// <param name="xmlelement">The xml element.</param>
        /// <param name="defaultPrefix">The default namespace prefix.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetConfigurationGrainResponseMessage GetSetConfigurationGrainResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => new SetConfigurationGrainResponseMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        
        /// <summary>
        /// Deserializes the xml element to <see cref="SetConfigurationGrainResponseMessage"/> type.
        /// </summary>
        /// <param name="xmlelement">The xml element.</param>
        /// <param name="propertyName">The property name to deserialize.</param>
        /// <param name="defaultPrefix">The default namespace prefix.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetConfigurationGrainResponseMessage GetSetConfigurationGrainResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement<SetConfigurationGrainResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetConfigurationGrainResponseMessageFromElement);
        
        /// <summary>
        /// Tries to deserializes the xml element to <see cref="SetConfigurationGrainResponseMessage"/> type.
        /// </summary>
        /// <param name="xmlelement">The xml element.</param>
        /// <param name="propertyName">The property name to deserialize.</param>
        /// <param name="defaultPrefix">The default namespace prefix.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetConfigurationGrainResponseMessage? TryGetSetConfigurationGrainResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement<SetConfigurationGrainResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetConfigurationGrainResponseMessageFromElement);
        
        /// <summary>
        /// Deserializes the xml element to <see cref="SetConfigurationGrainResponseMessage"/> array type.
        /// </summary>
        /// <param name="xmlelement">The xml element.</param>
        /// <param name="propertyName">The property name to deserialize.</param>
        /// <param name="defaultPrefix">The default namespace prefix.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SetConfigurationGrainResponseMessage> GetSetConfigurationGrainResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement<SetConfigurationGrainResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetConfigurationGrainResponseMessageFromElement);
        
        /// <summary>
        /// Tries to deserialize the xml element to <see cref="SetConfigurationGrainResponseMessage"/> array type.
        /// </summary>
        /// <param name="xmlelement">The xml element.</param>
        /// <param name="propertyName">The property name to try deserialize.</param>
        /// <param name="defaultPrefix">The default namespace prefix.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SetConfigurationGrainResponseMessage>? TryGetSetConfigurationGrainResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement<SetConfigurationGrainResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetConfigurationGrainResponseMessageFromElement);
    }
