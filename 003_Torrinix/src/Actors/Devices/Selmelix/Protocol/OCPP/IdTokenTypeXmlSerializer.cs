#nullable enable

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
	using static XmlSerializationExtensions;
    /// <summary>
    /// Helpers to support serialization and deserialization of <see cref="IdTokenType"/>.
    /// </summary>
    public static class IdTokenTypeXmlSerializer
    {
        /// <summary>
        /// Converts an <see cref="XmlElement"/> into a <see cref="IdTokenType"/>. 
        /// </summary>
        /// <param name="xmlElement">Xml element with the format for <see cref="IdTokenType"/>.</param>
        /// <param name="defaultPrefix">Xml prefix to use when the xmlElement has no prefix. The default is 'ns' for IEEE 2030.5 with namespace urn:ieee:std:2030.5:ns.</param>
        /// <param name="nsmgr">XmlNamespaceManager to use for prefix to namespace resolution. Defaults to a new XmlNamespaceManager created from the xmlElement and defaultPrefix.</param>
        /// <returns>An instance of <see cref="IdTokenType"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IdTokenType GetIdTokenTypeFromElement(this XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => new IdTokenType(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
        
        
        /// <summary>
        /// Converts an <see cref="XmlElement"/> child into a <see cref="IdTokenType"/>. 
        /// </summary>
        /// <param name="xmlElement">Containing xml element with the child of the format for <see cref="IdTokenType"/>.</param>
        /// <param name="propertyName">Xml property name for <see cref="IdTokenType"/>.</param>
        /// <param name="defaultPrefix">Xml prefix to use when the xmlElement has no prefix. The default is 'ns' for IEEE 2030.5 with namespace urn:ieee:std:2030.5:ns.</param>
        /// <param name="nsmgr">XmlNamespaceManager to use for prefix to namespace resolution. Defaults to a new XmlNamespaceManager created from the xmlElement and defaultPrefix.</param>
        /// <returns>An instance of <see cref="IdTokenType"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IdTokenType GetIdTokenTypeFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetIdTokenTypeFromElement);
        
        /// <summary>
        /// Converts an <see cref="XmlElement"/> child into a <see cref="IdTokenType"/>. 
        /// </summary>
        /// <param name="xmlElement">Containing xml element with the child of the format for <see cref="IdTokenType"/>.</param>
        /// <param name="propertyName">Xml property name for <see cref="IdTokenType"/>.</param>
        /// <param name="defaultPrefix">Xml prefix to use when the xmlElement has no prefix. The default is 'ns' for IEEE 2030.5 with namespace urn:ieee:std:2030.5:ns.</param>
        /// <param name="nsmgr">XmlNamespaceManager to use for prefix to namespace resolution. Defaults to a new XmlNamespaceManager created from the xmlElement and defaultPrefix.</param>
        /// <returns>An instance of <see cref="IdTokenType"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IdTokenType? TryGetIdTokenTypeFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(),GetIdTokenTypeFromElement);

        /// <summary>
        /// Converts an element child property into a <see cref="IdTokenType"/> array.
        /// </summary>
        /// <param name="xmlElement">Parent Xml element containing an array of the format for <see cref="IdTokenType"/>.</param>
        /// <param name="propertyName">Child property name for <see cref="IdTokenType"/>.</param>
        /// <param name="defaultPrefix">Xml prefix to use when the xmlElement has no prefix. The default is 'ns' for IEEE 2030.5 with namespace urn:ieee:std:2030.5:ns.</param>
        /// <param name="nsmgr">XmlNamespaceManager to use for prefix to namespace resolution.  Defaults to a new XmlNamespaceManager created from the xmlElement and defaultPrefix.</param>
        /// <returns>An array of <see cref="IdTokenType"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<IdTokenType> GetIdTokenTypeArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetIdTokenTypeFromElement);

        /// <summary>
        /// Converts an element child property into a <see cref="IdTokenType"/> array.
        /// </summary>
        /// <param name="xmlElement">Parent Xml element containing an array of the format for <see cref="IdTokenType"/>.</param>
        /// <param name="propertyName">Child property name for <see cref="IdTokenType"/>.</param>
        /// <param name="defaultPrefix">Xml prefix to use when the xmlElement has no prefix. The default is 'ns' for IEEE 2030.5 with namespace urn:ieee:std:2030.5:ns.</param>
        /// <param name="nsmgr">XmlNamespaceManager to use for prefix to namespace resolution.  Defaults to a new XmlNamespaceManager created from the xmlElement and defaultPrefix.</param>
        /// <returns>An array of <see cref="IdTokenType"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<IdTokenType>? TryGetIdTokenTypeArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetIdTokenTypeFromElement);
        
    }
}
