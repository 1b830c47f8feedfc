using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// Provides XML serialization and deserialization for <see cref="SelmelixControlCleanDataNotificationMessage"/> messages.
/// </summary>
public static class SelmelixControlCleanDataNotificationMessageXmlSerializer
{
    /// <summary>
    /// Deserializes a <see cref="SelmelixControlCleanDataNotificationMessage"/>.
    /// </summary>
    /// <param name="xmlElement">The XML element root where the message is deserialized.</param>
    /// <param name="defaultPrefix">Default XML Namespace prefix for the custom serialization namespace.</param>
    /// <param name="nsmgr">Pre-configured Namespace resolver instance.</param>
    /// <returns>An instance of <see cref="SelmelixControlCleanDataNotificationMessage"/> reconstructed from XML.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixControlCleanDataNotificationMessage GetSelmelixControlCleanDataNotificationMessageFromElement(
		    this XmlElement xmlElement,
		    string? defaultPrefix = default,
		    XmlNamespaceManager? nsmgr = default)
		    => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Extracts a <see cref="SelmelixControlCleanDataNotificationMessage"/> from a child element of the specified <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="xmlElement">The parent XML element containing the serialized message.</param>
    /// <param name="propertyName">The name of the child element to extract.</param>
    /// <param name="defaultPrefix">Default XML Namespace prefix for the custom serialization namespace.</param>
    /// <param name="nsmgr">Pre-configured Namespace resolver instance.</param>
    /// <returns>An instance of <see cref="SelmelixControlCleanDataNotificationMessage"/> reconstructed from XML.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixControlCleanDataNotificationMessage GetSelmelixControlCleanDataNotificationMessageFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default)
                  => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetSelmelixControlCleanDataNotificationMessageFromElement);

    /// <summary>
    /// Extracts a <see cref="SelmelixControlCleanDataNotificationMessage"/> from a child element of the specified <see cref="XmlElement"/> using a lenient TryGet pattern.
    /// </summary>
    /// <param name="xmlElement">The parent XML element containing the serialized message.</param>
    /// <param name="propertyName">The name of the child element to extract.</param>
    /// <param name="defaultPrefix">Default XML Namespace prefix for the custom serialization namespace.</param>
    /// <param name="nsmgr">Pre-configured Namespace resolver instance.</param>
    /// <returns>An instance of <see cref="SelmelixControlCleanDataNotificationMessage"/> reconstructed from XML, or <c>null</c> if the property is missing.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixControlCleanDataNotificationMessage? TryGetSelmelixControlCleanDataNotificationMessageFromElement(
           this XmlElement xmlElement,
           string propertyName,
           string? defaultPrefix = default,
           XmlNamespaceManager? nsmgr = default)
               => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetSelmelixControlCleanDataNotificationMessageFromElement);

    /// <summary>
    /// Extracts an array/sequence of <see cref="SelmelixControlCleanDataNotificationMessage"/> instances from an XML element array.
    /// </summary>
    /// <param name="xmlElement">The parent XML element containing the serialized collection.</param>
    /// <param name="propertyName">The name of the child sequence to extract.</param>
    /// <param name="defaultPrefix">Default XML Namespace prefix for the custom serialization namespace.</param>
    /// <param name="nsmgr">Pre-configured Namespace resolver instance.</param>
    /// <returns>A read-only sequence of <see cref="SelmelixControlCleanDataNotificationMessage"/> elements.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixControlCleanDataNotificationMessage> GetSelmelixControlCleanDataNotificationMessageArrayFromElement(
                   this XmlElement xmlElement,
                   string propertyName,
                   string? defaultPrefix = default,
                   XmlNamespaceManager? nsmgr = default)
                       => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetSelmelixControlCleanDataNotificationMessageFromElement);

    /// <summary>
    /// Extracts an array/sequence of <see cref="SelmelixControlCleanDataNotificationMessage"/> instances from an XML element array or returns <c>null</c> if missing.
    /// </summary>
    /// <param name="xmlElement">The parent XML element containing the serialized collection.</param>
    /// <param name="propertyName">The name of the child sequence to extract.</param>
    /// <param name="defaultPrefix">Default XML Namespace prefix for the custom serialization namespace.</param>
    /// <param name="nsmgr">Pre-configured Namespace resolver instance.</param>
    /// <returns>A read-only sequence of <see cref="SelmelixControlCleanDataNotificationMessage"/> elements, or <c>null</c> if not present.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixControlCleanDataNotificationMessage>? TryGetSelmelixControlCleanDataNotificationMessageArrayFromElement(
                   this XmlElement xmlElement,
                   string propertyName,
                   string? defaultPrefix = default,
                   XmlNamespaceManager? nsmgr = default)
                       => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetSelmelixControlCleanDataNotificationMessageFromElement);

}
