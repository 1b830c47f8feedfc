using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
///     XML serializer methods for the SelmelixAlterGridStateRequestMessage model.
/// </summary>
public static class SelmelixAlterGridStateRequestMessageXmlSerializer
{
    /// <summary>
    ///     Parses an XmlElement to create a domain object.
    /// </summary>
    /// <param name="xmlElement">The element containing the data.</param>
    /// <param name="defaultPrefix">The namespace prefix.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>The new domain object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixAlterGridStateRequestMessage GetSelmelixAlterGridStateRequestMessageFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    ) =>
        new SelmelixAlterGridStateRequestMessage(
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
    public static SelmelixAlterGridStateRequestMessage GetSelmelixAlterGridStateRequestMessageFromElement(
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
            GetSelmelixAlterGridStateRequestMessageFromElement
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
    public static SelmelixAlterGridStateRequestMessage TryGetSelmelixAlterGridStateRequestMessageFromElement(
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
            GetSelmelixAlterGridStateRequestMessageFromElement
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
    public static IReadOnlyList<SelmelixAlterGridStateRequestMessage> GetSelmelixAlterGridStateRequestMessageArrayFromElement(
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
            GetSelmelixAlterGridStateRequestMessageFromElement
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
    public static IReadOnlyList<SelmelixAlterGridStateRequestMessage> TryGetSelmelixAlterGridStateRequestMessageArrayFromElement(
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
            GetSelmelixAlterGridStateRequestMessageFromElement
        );
}
