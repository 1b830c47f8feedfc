using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
///     XML serializer methods for the SetOwnerNotificationMessage model.
/// </summary>
public static class SetOwnerNotificationMessageXmlSerializer
{
    /// <summary>
    ///     Parses an XmlElement to create a domain object.
    /// </summary>
    /// <param name="xmlElement">The element containing the data.</param>
    /// <param name="defaultPrefix">The namespace prefix.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>The new domain object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetOwnerNotificationMessage GetSetOwnerNotificationMessageFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    ) =>
        new SetOwnerNotificationMessage(
            xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(
                defaultPrefix ?? "ns",
                "urn:ieee:std:2030.5:ns"
            )
        );

    /// <summary>
    ///     Parses an Xml property and creates a domain object.
    /// </summary>
    /// <param name="xmlElement">The element containing the properties.</param>
    /// <param name="propertyName">The name of the element.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The Xml namespace manager.</param>
    /// <returns>The new domain object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetOwnerNotificationMessage GetSetOwnerNotificationMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    ) =>
        xmlElement.GetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(
                defaultPrefix ?? "ns",
                "urn:ieee:std:2030.5:ns"
            ),
            GetSetOwnerNotificationMessageFromElement
        );

    /// <summary>
    ///     Parses an Xml property and creates a domain object.
    /// </summary>
    /// <param name="xmlElement">The element containing the properties.</param>
    /// <param name="propertyName">The name of the element.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The Xml namespace manager.</param>
    /// <returns>The new domain object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetOwnerNotificationMessage TryGetSetOwnerNotificationMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    ) =>
        xmlElement.TryGetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(
                defaultPrefix ?? "ns",
                "urn:ieee:std:2030.5:ns"
            ),
            GetSetOwnerNotificationMessageFromElement
        );

    /// <summary>
    ///     Parses an Xml property into a domain object collection.
    /// </summary>
    /// <param name="xmlElement">The element containing the properties.</param>
    /// <param name="propertyName">The name of the element.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The Xml namespace manager.</param>
    /// <returns>The collection of domain objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetOwnerNotificationMessage> GetSetOwnerNotificationMessageArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    ) =>
        xmlElement.GetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(
                defaultPrefix ?? "ns",
                "urn:ieee:std:2030.5:ns"
            ),
            GetSetOwnerNotificationMessageFromElement
        );

    /// <summary>
    ///     Parses an Xml property into a domain object collection.
    /// </summary>
    /// <param name="xmlElement">The element containing the properties.</param>
    /// <param name="propertyName">The name of the element.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The Xml namespace manager.</param>
    /// <returns>The collection of domain objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetOwnerNotificationMessage> TryGetSetOwnerNotificationMessageArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    ) =>
        xmlElement.TryGetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(
                defaultPrefix ?? "ns",
                "urn:ieee:std:2030.5:ns"
            ),
            GetSetOwnerNotificationMessageFromElement
        );
}
