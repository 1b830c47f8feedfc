#nullable enable

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
	using static XmlSerializationExtensions;
    /// <summary>
    /// Helpers to support serialization and deserialization of <see cref="IdTokenStandard"/>.
    /// </summary>
    public static class IdTokenStandardXmlSerializer
    {
        /// <summary>
        /// Converts an <see cref="XmlElement"/> into a <see cref="IdTokenStandard"/>. 
        /// </summary>
        /// <param name="element">Xml element with the enum value as a string.</param>
        /// <returns>An instance of <see cref="IdTokenStandard"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IdTokenStandard GetIdTokenStandardFromElement(this XmlElement element) => element.GetStringEnumFromElement<IdTokenStandard>();
        
        
        /// <summary>
        /// Converts an <see cref="XmlElement"/> child into a <see cref="IdTokenStandard"/>. 
        /// </summary>
        /// <param name="element">Containing xml element with the child enum value as a string.</param>
        /// <param name="propertyName">Xml property name with the enum value as a string.</param>
        /// <param name="defaultPrefix">Xml prefix to use when the xmlElement has no prefix. The default is 'ns' for IEEE 2030.5 with namespace urn:ieee:std:2030.5:ns.</param>
        /// <param name="nsmgr">XmlNamespaceManager to use for prefix to namespace resolution. Defaults to a new XmlNamespaceManager created from the xmlElement and defaultPrefix.</param>
        /// <returns>An instance of <see cref="IdTokenStandard"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IdTokenStandard GetIdTokenStandardFromElement(this XmlElement element, string propertyName, string? defaultPrefix, System.Xml.XmlNamespaceManager? nsmgr) => element.GetStringEnumFromElement<IdTokenStandard>(propertyName, defaultPrefix ?? "ns", nsmgr);
        
        /// <summary>
        /// Converts an <see cref="XmlElement"/> child into a <see cref="IdTokenStandard"/>. 
        /// </summary>
        /// <param name="element">Containing xml element with the child enum value as a string.</param>
        /// <param name="propertyName">Xml property name with the enum value as a string.</param>
        /// <param name="defaultPrefix">Xml prefix to use when the xmlElement has no prefix. The default is 'ns' for IEEE 2030.5 with namespace urn:ieee:std:2030.5:ns.</param>
        /// <param name="nsmgr">XmlNamespaceManager to use for prefix to namespace resolution. Defaults to a new XmlNamespaceManager created from the xmlElement and defaultPrefix.</param>
        /// <returns>An instance of <see cref="IdTokenStandard"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IdTokenStandard? TryGetIdTokenStandardFromElement(this XmlElement element, string propertyName, string? defaultPrefix, System.Xml.XmlNamespaceManager? nsmgr) => element.TryGetStringEnumFromElement<IdTokenStandard>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Converts an element child property into a <see cref="IdTokenStandard"/> array.
        /// </summary>
        /// <param name="element">Parent Xml element containing an array of enum values as a string.</param>
        /// <param name="propertyName">Child property name with the enum value as a string.</param>
        /// <param name="defaultPrefix">Xml prefix to use when the xmlElement has no prefix. The default is 'ns' for IEEE 2030.5 with namespace urn:ieee:std:2030.5:ns.</param>
        /// <param name="nsmgr">XmlNamespaceManager to use for prefix to namespace resolution.  Defaults to a new XmlNamespaceManager created from the xmlElement and defaultPrefix.</param>
        /// <returns>An array of <see cref="IdTokenStandard"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<IdTokenStandard> GetIdTokenStandardArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, System.Xml.XmlNamespaceManager? nsmgr) => element.GetStringEnumArrayFromElement<IdTokenStandard>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Converts an element child property into a <see cref="IdTokenStandard"/> array.
        /// </summary>
        /// <param name="element">Parent Xml element containing an array of enum values as a string.</param>
        /// <param name="propertyName">Child property name with the enum value as a string.</param>
        /// <param name="defaultPrefix">Xml prefix to use when the xmlElement has no prefix. The default is 'ns' for IEEE 2030.5 with namespace urn:ieee:std:2030.5:ns.</param>
        /// <param name="nsmgr">XmlNamespaceManager to use for prefix to namespace resolution.  Defaults to a new XmlNamespaceManager created from the xmlElement and defaultPrefix.</param>
        /// <returns>An array of <see cref="IdTokenStandard"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<IdTokenStandard>? TryGetIdTokenStandardArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, System.Xml.XmlNamespaceManager? nsmgr) => element.TryGetStringEnumArrayFromElement<IdTokenStandard>(propertyName, defaultPrefix ?? "ns", nsmgr);
        
        
        /// <summary>
        /// Converts an <see cref="XmlElement"/> attribute property value into a <see cref="IdTokenStandard"/>. 
        /// </summary>
        /// <param name="element">Containing xml element with the attribute that contains the enum value as a string.</param>
        /// <param name="propertyName">Xml property name with the enum value as a string.</param>
        /// <param name="defaultPrefix">Xml prefix to use when the xmlElement has no prefix. The default is 'ns' for IEEE 2030.5 with namespace urn:ieee:std:2030.5:ns.</param>
        /// <param name="nsmgr">XmlNamespaceManager to use for prefix to namespace resolution. Defaults to a new XmlNamespaceManager created from the xmlElement and defaultPrefix.</param>
        /// <returns>An instance of <see cref="IdTokenStandard"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IdTokenStandard GetIdTokenStandardFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, System.Xml.XmlNamespaceManager? nsmgr) => element.GetStringEnumFromAttribute<IdTokenStandard>(propertyName, defaultPrefix ?? "ns", nsmgr);
        	
        /// <summary>
        /// Converts an <see cref="XmlElement"/> attribute property value into a <see cref="IdTokenStandard"/>. 
        /// </summary>
        /// <param name="element">Containing xml element with the attribute that contains the enum value as a string.</param>
        /// <param name="propertyName">Xml property name with the enum value as a string.</param>
        /// <param name="defaultPrefix">Xml prefix to use when the xmlElement has no prefix. The default is 'ns' for IEEE 2030.5 with namespace urn:ieee:std:2030.5:ns.</param>
        /// <param name="nsmgr">XmlNamespaceManager to use for prefix to namespace resolution. Defaults to a new XmlNamespaceManager created from the xmlElement and defaultPrefix.</param>
        /// <returns>An instance of <see cref="IdTokenStandard"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IdTokenStandard? TryGetIdTokenStandardFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, System.Xml.XmlNamespaceManager? nsmgr) => element.TryGetStringEnumFromAttribute<IdTokenStandard>(propertyName, defaultPrefix ?? "ns", nsmgr);
        
        
        /// <summary>
        /// Converts an <see cref="XmlElement"/> attribute values into a <see cref="IdTokenStandard"/> array.
        /// </summary>
        /// <param name="element">Xml element with an array of enum values as a string.</param>
        /// <param name="propertyName">Xml property name with the enum value as a string.</param>
        /// <param name="defaultPrefix">Xml prefix to use when the xmlElement has no prefix. The default is 'ns' for IEEE 2030.5 with namespace urn:ieee:std:2030.5:ns.</param>
        /// <param name="nsmgr">XmlNamespaceManager to use for prefix to namespace resolution. Defaults to a new XmlNamespaceManager created from the xmlElement and defaultPrefix.</param>
        /// <returns>An array of <see cref="IdTokenStandard"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<IdTokenStandard> GetIdTokenStandardArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, System.Xml.XmlNamespaceManager? nsmgr) => element.GetStringEnumArrayFromAttribute<IdTokenStandard>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Converts an <see cref="XmlElement"/> attribute values into a <see cref="IdTokenStandard"/> array.
        /// </summary>
        /// <param name="element">Xml element with an array of enum values as a string.</param>
        /// <param name="propertyName">Xml property name with the enum value as a string.</param>
        /// <param name="defaultPrefix">Xml prefix to use when the xmlElement has no prefix. The default is 'ns' for IEEE 2030.5 with namespace urn:ieee:std:2030.5:ns.</param>
        /// <param name="nsmgr">XmlNamespaceManager to use for prefix to namespace resolution. Defaults to a new XmlNamespaceManager created from the xmlElement and defaultPrefix.</param>
        /// <returns>An array of <see cref="IdTokenStandard"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<IdTokenStandard>? TryGetIdTokenStandardArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, System.Xml.XmlNamespaceManager? nsmgr) => element.TryGetStringEnumArrayFromAttribute<IdTokenStandard>(propertyName, defaultPrefix ?? "ns", nsmgr);
        
    }
}
