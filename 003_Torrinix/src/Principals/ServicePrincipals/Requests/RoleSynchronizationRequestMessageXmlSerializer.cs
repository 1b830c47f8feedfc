using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Principals.ServicePrincipals.Requests;

/// <summary>
/// Provides extension methods for converting <see cref="XmlElement"/> instances to <see
/// cref="RoleSynchronizationRequestMessage"/> objects.
/// </summary>
/// <remarks>The methods in this class are typically used to deserialize XML data into <see cref="RoleSynchronizationRequestMessage"/> instances
/// or to extract these objects
/// from specific elements or properties within an XML structure.</remarks>
public static class RoleSynchronizationRequestMessageXmlSerializer
{
    /// <summary>
    /// Converts the specified XML element to a RoleSynchronizationRequestMessage object.
    /// </summary>
    /// <param name="xmlElement">The XML element to convert. Must not be null.</param>
    /// <param name="defaultPrefix">The default XML namespace prefix to use when resolving namespaces. Specify null to use the default
    /// prefix.</param>
    /// <param name="nsmgr">An XmlNamespaceManager instance to use for namespace resolution. If null, a default namespace manager is
    /// used.</param>
    /// <returns>A RoleSynchronizationRequestMessage object representing the data contained in the specified XML element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RoleSynchronizationRequestMessage GetRoleSynchronizationRequestMessageFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
            => new RoleSynchronizationRequestMessage(
                xmlElement,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));


    /// <summary>
    /// Creates a <see cref="RoleSynchronizationRequestMessage"/> instance from the specified XML element and property name.
    /// </summary>
    /// <param name="xmlElement">The XML element from which to extract the <see cref="RoleSynchronizationRequestMessage"/> object.</param>
    /// <param name="propertyName">The name of the property within the <paramref name="xmlElement"/> that contains the <see cref="RoleSynchronizationRequestMessage"/> data.</param>
    /// <param name="defaultPrefix">The default XML namespace prefix to use when resolving elements. If null, the default prefix is used.</param>
    /// <param name="nsmgr">An <see cref="XmlNamespaceManager"/> instance to use for namespace resolution.
    /// If null, the method creates a default namespace manager based on the XML element and namespace.</param>
    /// <returns>A <see cref="RoleSynchronizationRequestMessage"/> instance constructed from the specified element and property.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RoleSynchronizationRequestMessage GetRoleSynchronizationRequestMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetRoleSynchronizationRequestMessageFromElement);


    /// <summary>
    /// Attempts to retrieve a <see cref="RoleSynchronizationRequestMessage"/> from the specified XML element property.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the property to extract.</param>
    /// <param name="propertyName">The name of the property within the XML element that contains the <see cref="RoleSynchronizationRequestMessage"/>.</param>
    /// <param name="defaultPrefix">The default XML namespace prefix to use when resolving element names. If null, the default prefix is used.</param>
    /// <param name="nsmgr">An <see cref="XmlNamespaceManager"/> instance to use for namespace resolution.
    /// If null, the method creates a default namespace manager based on the xml element and namespace.</param>
    /// <returns>A <see cref="RoleSynchronizationRequestMessage"/> instance if the property can be read.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RoleSynchronizationRequestMessage? TryGetRoleSynchronizationRequestMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetRoleSynchronizationRequestMessageFromElement);


    /// <summary>
    /// Converts a collection of XML elements with the specified property name into a read-only list of <see
    /// cref="RoleSynchronizationRequestMessage"/> objects.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the child elements to convert.</param>
    /// <param name="propertyName">The name of the XML child elements to be converted to <see
    /// cref="RoleSynchronizationRequestMessage"/> objects.</param>
    /// <param name="defaultPrefix">The default XML namespace prefix to use when resolving the specified element names. If null, the default
    /// prefix is used.</param>
    /// <param name="nsmgr">An <see cref="XmlNamespaceManager"/> instance to use for namespace resolution.
    /// If null, the method creates a default namespace manager based on the xml element and namespace.</param>
    /// <returns>A read-only list of <see cref="RoleSynchronizationRequestMessage"/> objects corresponding to the specified
    /// XML child elements.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RoleSynchronizationRequestMessage> GetRoleSynchronizationRequestMessageArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetRoleSynchronizationRequestMessageFromElement);



    /// <summary>
    /// Attempts to retrieve an array of <see cref="RoleSynchronizationRequestMessage"/> objects from the specified XML element and property
    /// name.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the property to search for the array of <see cref="RoleSynchronizationRequestMessage"/> objects.</param>
    /// <param name="propertyName">The name of the property within the XML element that contains the collection of <see cref="RoleSynchronizationRequestMessage"/> objects to retrieve.</param>
    /// <param name="defaultPrefix">The default XML namespace prefix to use when resolving the property name. If null, the default prefix is used.</param>
    /// <param name="nsmgr">An XmlNamespaceManager to use for resolving namespaces during XML deserialization. If null, the method uses the default namespace manager.</param>
    /// <returns>A list of <see cref="RoleSynchronizationRequestMessage"/> objects if the specified property can be read.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RoleSynchronizationRequestMessage>? TryGetRoleSynchronizationRequestMessageArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetRoleSynchronizationRequestMessageFromElement);
}
