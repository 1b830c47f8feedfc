using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.CSIP.Requests;

/// <summary>
/// XML serializer for the <see cref="RemoveSelmelixDeviceNotificationMessage"/> object.
/// </summary>
public static class RemoveSelmelixDeviceNotificationMessageXmlSerializer
{
    /// <summary> Deserializes a new instance of <see cref="RemoveSelmelixDeviceNotificationMessage" /> from an <see cref="XmlElement"/>.</summary>
    /// <param name="xmlElement">XML element to deserialize from.</param>
    /// <param name="defaultPrefix">The default element name prefix to use.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use for name resolution.</param>
    /// <returns>A new instance of type <see cref="RemoveSelmelixDeviceNotificationMessage " />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSelmelixDeviceNotificationMessage GetRemoveSelmelixDeviceNotificationMessageFromElement(this XmlElement xmlElement, [AllowNull] string defaultPrefix = null,
        [AllowNull] XmlNamespaceManager nsmgr = null) => new RemoveSelmelixDeviceNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Gets a <see cref="RemoveSelmelixDeviceNotificationMessage"/> from the <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="xmlElement"> <see cref="XmlElement"/> to pull the <see cref="RemoveSelmelixDeviceNotificationMessage"/> from.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <param name="defaultPrefix">The default element name prefix to use.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use for name resolution.</param>
    /// <returns>The converted <see cref="RemoveSelmelixDeviceNotificationMessage"/> object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSelmelixDeviceNotificationMessage GetRemoveSelmelixDeviceNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, [AllowNull] string defaultPrefix = null,
        [AllowNull] XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetRemoveSelmelixDeviceNotificationMessageFromElement);

    /// <summary>
    /// Tries to get a <see cref="RemoveSelmelixDeviceNotificationMessage"/> from the <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="xmlElement"> <see cref="XmlElement"/> to pull the <see cref="RemoveSelmelixDeviceNotificationMessage"/> from.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <param name="defaultPrefix">The default element name prefix to use.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use for name resolution.</param>
    /// <returns>The converted <see cref="RemoveSelmelixDeviceNotificationMessage"/> object, or <value>null</value> if it doesn't exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSelmelixDeviceNotificationMessage? TryGetRemoveSelmelixDeviceNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, [AllowNull] string defaultPrefix = null,
        [AllowNull] XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetRemoveSelmelixDeviceNotificationMessageFromElement);
    /// <summary>
    /// Convert the <see cref="XmlElement"/> to a list of  <see cref="RemoveSelmelixDeviceNotificationMessage"/>.
    /// </summary>
    /// <param name="xmlElement">Parent <see cref="XmlElement"/>.</param>
    /// <param name="propertyName">Property name of the array element.</param>
    /// <param name="defaultPrefix">Default prefix.</param>
    /// <param name="nsmgr"> The <see cref="XmlNamespaceManager" /> to use for resolving namespaces.</param>
    /// <returns>Converted list of <see cref="RemoveSelmelixDeviceNotificationMessage"/>, never <value>null</value>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveSelmelixDeviceNotificationMessage> GetRemoveSelmelixDeviceNotificationMessageArrayFromElement(this XmlElement xmlElement,
        string propertyName, [AllowNull] string defaultPrefix = null, [AllowNull] XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetRemoveSelmelixDeviceNotificationMessageFromElement);

    /// <summary>
    /// Try to convert the <see cref="XmlElement"/> to a list of  <see cref="RemoveSelmelixDeviceNotificationMessage"/>.
    /// </summary>
    /// <param name="xmlElement">Parent <see cref="XmlElement"/>.</param>
    /// <param name="propertyName">Property name of the array element.</param>
    /// <param name="defaultPrefix">Default prefix.</param>
    /// <param name="nsmgr"> The <see cref="XmlNamespaceManager" /> to use for resolving namespaces.</param>
    /// <returns>Converted list of <see cref="RemoveSelmelixDeviceNotificationMessage"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveSelmelixDeviceNotificationMessage> TryGetRemoveSelmelixDeviceNotificationMessageArrayFromElement(this XmlElement xmlElement, 
        string propertyName, [AllowNull] string defaultPrefix = null, [AllowNull] XmlNamespaceManager nsmgr = null) => 
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetRemoveSelmelixDeviceNotificationMessageFromElement);
}
