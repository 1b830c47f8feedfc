#nullable enable
using System.Collections.Frozen;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
/// Supporting XML deserialization methods for <see cref="AddDeviceCertificateRequestMessage"/>.
/// </summary>
public static class AddDeviceCertificateRequestMessageXmlSerializer
{
    /// <summary>
    /// Deserializes an instance of <see cref="AddDeviceCertificateRequestMessage"/> from an <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="xmlElement">
    /// The <see cref="XmlElement"/> to deserialize.
    /// </param>
    /// <param name="defaultPrefix">
    /// The default prefix to use when resolving namespaces.
    /// </param>
    /// <param name="nsmgr">
    /// The <see cref="XmlNamespaceManager"/> to use when resolving namespaces.
    /// </param>
    /// <returns>
    /// The deserialized instance of <see cref="AddDeviceCertificateRequestMessage"/>.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceCertificateRequestMessage GetAddDeviceCertificateRequestMessageFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) =>
        new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    
    /// <summary>
    /// Deserializes an instance of <see cref="AddDeviceCertificateRequestMessage"/> from an <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="xmlElement">
    /// The <see cref="XmlElement"/> to deserialize.
    /// </param>
    /// <param name="propertyName">
    /// The name of the XML element containing the value.
    /// </param>
    /// <param name="defaultPrefix">
    /// The default prefix to use when resolving namespaces.
    /// </param>
    /// <param name="nsmgr">
    /// The <see cref="XmlNamespaceManager"/> to use when resolving namespaces.
    /// </param>
    /// <returns>
    /// The deserialized instance of <see cref="AddDeviceCertificateRequestMessage"/>.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceCertificateRequestMessage GetAddDeviceCertificateRequestMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceCertificateRequestMessageFromElement);
    
    /// <summary>
    /// Deserializes an instance of <see cref="AddDeviceCertificateRequestMessage"/> from an <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="xmlElement">
    /// The <see cref="XmlElement"/> to deserialize.
    /// </param>
    /// <param name="propertyName">
    /// The name of the XML element containing the value.
    /// </param>
    /// <param name="defaultPrefix">
    /// The default prefix to use when resolving namespaces.
    /// </param>
    /// <param name="nsmgr">
    /// The <see cref="XmlNamespaceManager"/> to use when resolving namespaces.
    /// </param>
    /// <returns>
    /// The deserialized instance of <see cref="AddDeviceCertificateRequestMessage"/>.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceCertificateRequestMessage? TryGetAddDeviceCertificateRequestMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceCertificateRequestMessageFromElement);
    
    /// <summary>
    /// Deserializes an array of <see cref="AddDeviceCertificateRequestMessage"/> from an <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="xmlElement">
    /// The <see cref="XmlElement"/> to deserialize.
    /// </param>
    /// <param name="propertyName">
    /// The name of the XML element containing the value.
    /// </param>
    /// <param name="defaultPrefix">
    /// The default prefix to use when resolving namespaces.
    /// </param>
    /// <param name="nsmgr">
    /// The <see cref="XmlNamespaceManager"/> to use when resolving namespaces.
    /// </param>
    /// <returns>
    /// The deserialized array of <see cref="AddDeviceCertificateRequestMessage"/>.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceCertificateRequestMessage> GetAddDeviceCertificateRequestMessageArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceCertificateRequestMessageFromElement);
    
    /// <summary>
    /// Deserializes an array of <see cref="AddDeviceCertificateRequestMessage"/> from an <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="xmlElement">
    /// The <see cref="XmlElement"/> to deserialize.
    /// </param>
    /// <param name="propertyName">
    /// The name of the XML element containing the value.
    /// </param>
    /// <param name="defaultPrefix">
    /// The default prefix to use when resolving namespaces.
    /// </param>
    /// <param name="nsmgr">
    /// The <see cref="XmlNamespaceManager"/> to use when resolving namespaces.
    /// </param>
    /// <returns>
    /// The deserialized array of <see cref="AddDeviceCertificateRequestMessage"/>.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceCertificateRequestMessage>? TryGetAddDeviceCertificateRequestMessageArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceCertificateRequestMessageFromElement);
}
