using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests;

/// <summary>
/// Provides serialization extension methods for the <see cref="AllocateSelmelixRequest"/> message type.
/// </summary>
public static class AllocateSelmelixRequestXmlSerializer {
    /// <summary>
    /// Performs a custom deserialization on <see cref="XmlElement"/> to <see cref="AllocateSelmelixRequest"/> for a necessary runtime XML object creation.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> holding the data.</param>
    /// <param name="defaultPrefix">Optional prefix to use ("ns" by default).</param>
    /// <param name="nsmgr">Optional namespace manager to be used.</param>
    /// <returns>The deserialized <see cref="AllocateSelmelixRequest"/> instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateSelmelixRequest GetAllocateSelmelixRequestFromElement( this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null ) =>
        new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Performs a custom deserialization on <see cref="XmlElement"/> to get a specific <see cref="AllocateSelmelixRequest"/> object for a given XML element name.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> holding the data.</param>
    /// <param name="propertyName">The name of the XML element to be deserialized and obtained.</param>
    /// <param name="defaultPrefix">Optional prefix to use ("ns" by default).</param>
    /// <param name="nsmgr">Optional namespace manager to be used.</param>
    /// <returns>The deserialized <see cref="AllocateSelmelixRequest"/> instance for the specified element name.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateSelmelixRequest GetAllocateSelmelixRequestFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null ) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAllocateSelmelixRequestFromElement);

    /// <summary>
    /// Tries to perform a custom deserialization on <see cref="XmlElement"/> to get a specific <see cref="AllocateSelmelixRequest"/> object for a given XML element name.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> holding the data.</param>
    /// <param name="propertyName">The name of the XML element to be deserialized and obtained.</param>
    /// <param name="defaultPrefix">Optional prefix to use ("ns" by default).</param>
    /// <param name="nsmgr">Optional namespace manager to be used.</param>
    /// <returns>The deserialized <see cref="AllocateSelmelixRequest"/> instance for the specified element name.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateSelmelixRequest TryGetAllocateSelmelixRequestFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null ) =>
        xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAllocateSelmelixRequestFromElement);

    /// <summary>
    /// Performs a custom deserialization on <see cref="XmlElement"/> to get <see cref="AllocateSelmelixRequest"/> objects array from the XML elements.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> holding the data.</param>
    /// <param name="propertyName">The name of the XML element to be deserialized and obtained.</param>
    /// <param name="defaultPrefix">Optional prefix to use ("ns" by default).</param>
    /// <param name="nsmgr">Optional namespace manager to be used.</param>
    /// <returns>The deserialized <see cref="IReadOnlyList{AllocateSelmelixRequest}"/> instance for the specified element name.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateSelmelixRequest> GetAllocateSelmelixRequestArrayFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null ) =>
        xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAllocateSelmelixRequestFromElement);

    /// <summary>
    /// Tries to perform a custom deserialization on <see cref="XmlElement"/> to get <see cref="AllocateSelmelixRequest"/> objects array from the XML elements.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> holding the data.</param>
    /// <param name="propertyName">The name of the XML element to be deserialized and obtained.</param>
    /// <param name="defaultPrefix">Optional prefix to use ("ns" by default).</param>
    /// <param name="nsmgr">Optional namespace manager to be used.</param>
    /// <returns>The deserialized <see cref="IReadOnlyList{AllocateSelmelixRequest}"/> instance for the specified element name.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateSelmelixRequest> TryGetAllocateSelmelixRequestArrayFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null ) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAllocateSelmelixRequestFromElement);
}
