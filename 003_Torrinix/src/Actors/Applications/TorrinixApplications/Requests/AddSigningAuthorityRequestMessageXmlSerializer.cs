using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using static System.Xml.XmlSerializationExtensions;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests
{
    /// <summary>
    /// Adapter implementation for converter methods from XmlElement to AddSigningAuthorityRequestMessage.  
    /// </summary>
    public static class AddSigningAuthorityRequestMessageXmlSerializer
    {
        
        /// <summary>
        /// Returns an instance of <see cref="AddSigningAuthorityRequestMessage" /> from XmlElement xmlElement representing this type's root item or element.
        /// </summary>
        /// <param name="xmlElement">Element containing the source data.</param>
        /// <param name="defaultPrefix">The namespace prefix to use for this object's data and all of it's sub-objects. Default value is "ns".</param>
        /// <param name="nsmgr">(optional) The XmlNamespaceManager to use when searching for the given data.</param>
        /// <returns>An instance of <see cref="AddSigningAuthorityRequestMessage" /> constructed from the xmlElement source content.</returns>
        /// <exception cref="MissingFieldException">Thrown when any field is missing.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddSigningAuthorityRequestMessage GetAddSigningAuthorityRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new AddSigningAuthorityRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Returns instance of sub-element propertyName.  Used when this instance of this type represents a choice property among many in the parent instance.
        /// </summary>
        /// <param name="xmlElement">Element containing the data referenced by parameters propertyName and defaultPrefix.</param>
        /// <param name="propertyName">Name of the child property to be retrieved from parent.</param>
        /// <param name="defaultPrefix">The default namespace prefix to use for this sub-element data. Default value is "ns".</param>
        /// <param name="nsmgr">(optional) The XmlNamespaceManager to use when searching for the given data.</param>
        /// <returns>An instance of <see cref="AddSigningAuthorityRequestMessage" /> constructed from the xmlElement source content.</returns>
        /// <exception cref="MissingFieldException">Thrown when any field is missing.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddSigningAuthorityRequestMessage GetAddSigningAuthorityRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSigningAuthorityRequestMessageFromElement);
        
        /// <summary>
        /// Returns an instance of sub-element propertyName if and only if this type's element exists.
        /// </summary>
        /// <param name="xmlElement">Element having the data referenced by parameters propertyName and defaultPrefix.</param>
        /// <param name="propertyName">Name of the child property to be retrieved from parent.</param>
        /// <param name="defaultPrefix">The default namespace prefix to use for this sub-element data. Default value is "ns".</param>
        /// <param name="nsmgr">(optional) The XmlNamespaceManager to use when searching for the given data.</param>
        /// <returns>An instance of <see cref="AddSigningAuthorityRequestMessage" /> constructed from the xmlElement source content.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddSigningAuthorityRequestMessage? TryGetAddSigningAuthorityRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSigningAuthorityRequestMessageFromElement);

        /// <summary>
        /// Returns an array of <see cref="AddSigningAuthorityRequestMessage" /> from within propertyName.
        /// </summary>
        /// <param name="xmlElement">Element containing the source data referenced by parameters propertyName and defaultPrefix.</param>
        /// <param name="propertyName">Name of the property containing the data to convert.</param>
        /// <param name="defaultPrefix">The namespace prefix to use for this object's data and all of it's sub-objects.  Default value is "ns".</param>
        /// <param name="nsmgr">(optional) The XmlNamespaceManager to use when searching for the given data.</param>
        /// <returns>A list of <see cref="AddSigningAuthorityRequestMessage" /> constructed from the xmlElement source content.</returns>
        /// <exception cref="MissingFieldException">Thrown when any field is missing.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddSigningAuthorityRequestMessage> GetAddSigningAuthorityRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSigningAuthorityRequestMessageFromElement);

        /// <summary>
        /// Returns an array of <see cref="AddSigningAuthorityRequestMessage" /> from within propertyName if and only if that element exists.
        /// </summary>
        /// <param name="xmlElement">Element having the data referenced by parameters propertyName and defaultPrefix.</param>
        /// <param name="propertyName">Name of the child property to be retrieved from parent.</param>
        /// <param name="defaultPrefix">The default namespace prefix to use for this sub-element data. Default value is "ns".</param>
        /// <param name="nsmgr">(optional) The XmlNamespaceManager to use when searching for the given data.</param>
        /// <returns>A list of <see cref="AddSigningAuthorityRequestMessage" /> constructed from the xmlElement source content.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddSigningAuthorityRequestMessage>? TryGetAddSigningAuthorityRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSigningAuthorityRequestMessageFromElement);
    }
}
