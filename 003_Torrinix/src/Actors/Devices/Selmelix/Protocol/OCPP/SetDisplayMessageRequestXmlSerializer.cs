#nullable enable

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
	using static XmlSerializationExtensions;
    /// <summary>
    /// Helpers to support serialization and deserialization of <see cref="SetDisplayMessageRequest"/>.
    /// </summary>
    public static class SetDisplayMessageRequestXmlSerializer
    {
        /// <summary>
        /// Converts an <see cref="XmlElement"/> into a <see cref="SetDisplayMessageRequest"/>. 
        /// </summary>
        /// <param name="xmlElement">Xml element with the format for <see cref="SetDisplayMessageRequest"/>.</param>
        /// <param name="defaultPrefix">Xml prefix to use when the xmlElement has no prefix. The default is 'ns' for IEEE 2030.5 with namespace urn:ieee:std:2030.5:ns.</param>
        /// <param name="nsmgr">XmlNamespaceManager to use for prefix to namespace resolution. Defaults to a new XmlNamespaceManager created from the xmlElement and defaultPrefix.</param>
        /// <returns>An instance of <see cref="SetDisplayMessageRequest"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetDisplayMessageRequest GetSetDisplayMessageRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => new SetDisplayMessageRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
        
        
        /// <summary>
        /// Converts an <see cref="XmlElement"/> child into a <see cref="SetDisplayMessageRequest"/>. 
        /// </summary>
        /// <param name="xmlElement">Containing xml element with the child of the format for <see cref="SetDisplayMessageRequest"/>.</param>
        /// <param name="propertyName">Xml property name for <see cref="SetDisplayMessageRequest"/>.</param>
        /// <param name="defaultPrefix">Xml prefix to use when the xmlElement has no prefix. The default is 'ns' for IEEE 2030.5 with namespace urn:ieee:std:2030.5:ns.</param>
        /// <param name="nsmgr">XmlNamespaceManager to use for prefix to namespace resolution. Defaults to a new XmlNamespaceManager created from the xmlElement and defaultPrefix.</param>
        /// <returns>An instance of <see cref="SetDisplayMessageRequest"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetDisplayMessageRequest GetSetDisplayMessageRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSetDisplayMessageRequestFromElement);
        
        /// <summary>
        /// Converts an <see cref="XmlElement"/> child into a <see cref="SetDisplayMessageRequest"/>. 
        /// </summary>
        /// <param name="xmlElement">Containing xml element with the child of the format for <see cref="SetDisplayMessageRequest"/>.</param>
        /// <param name="propertyName">Xml property name for <see cref="SetDisplayMessageRequest"/>.</param>
        /// <param name="defaultPrefix">Xml prefix to use when the xmlElement has no prefix. The default is 'ns' for IEEE 2030.5 with namespace urn:ieee:std:2030.5:ns.</param>
        /// <param name="nsmgr">XmlNamespaceManager to use for prefix to namespace resolution. Defaults to a new XmlNamespaceManager created from the xmlElement and defaultPrefix.</param>
        /// <returns>An instance of <see cref="SetDisplayMessageRequest"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetDisplayMessageRequest? TryGetSetDisplayMessageRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(),GetSetDisplayMessageRequestFromElement);

        /// <summary>
        /// Converts an element child property into a <see cref="SetDisplayMessageRequest"/> array.
        /// </summary>
        /// <param name="xmlElement">Parent Xml element containing an array of the format for <see cref="SetDisplayMessageRequest"/>.</param>
        /// <param name="propertyName">Child property name for <see cref="SetDisplayMessageRequest"/>.</param>
        /// <param name="defaultPrefix">Xml prefix to use when the xmlElement has no prefix. The default is 'ns' for IEEE 2030.5 with namespace urn:ieee:std:2030.5:ns.</param>
        /// <param name="nsmgr">XmlNamespaceManager to use for prefix to namespace resolution.  Defaults to a new XmlNamespaceManager created from the xmlElement and defaultPrefix.</param>
        /// <returns>An array of <see cref="SetDisplayMessageRequest"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SetDisplayMessageRequest> GetSetDisplayMessageRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSetDisplayMessageRequestFromElement);

        /// <summary>
        /// Converts an element child property into a <see cref="SetDisplayMessageRequest"/> array.
        /// </summary>
        /// <param name="xmlElement">Parent Xml element containing an array of the format for <see cref="SetDisplayMessageRequest"/>.</param>
        /// <param name="propertyName">Child property name for <see cref="SetDisplayMessageRequest"/>.</param>
        /// <param name="defaultPrefix">Xml prefix to use when the xmlElement has no prefix. The default is 'ns' for IEEE 2030.5 with namespace urn:ieee:std:2030.5:ns.</param>
        /// <param name="nsmgr">XmlNamespaceManager to use for prefix to namespace resolution.  Defaults to a new XmlNamespaceManager created from the xmlElement and defaultPrefix.</param>
        /// <returns>An array of <see cref="SetDisplayMessageRequest"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SetDisplayMessageRequest>? TryGetSetDisplayMessageRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSetDisplayMessageRequestFromElement);
        
    }
}
