using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// Provides XML deserialization helpers for converting <see cref="System.Xml.XmlElement"/> instances
/// into <see cref="SelmelixControlGrainNotificationMessage"/> values.
/// </summary>
public static class SelmelixControlGrainNotificationMessageXmlSerializer
{
    /// <summary>
    /// Converts the specified <see cref="System.Xml.XmlElement"/> into a <see cref="SelmelixControlGrainNotificationMessage"/>.
    /// </summary>
    /// <param name="xmlElement">The XML element representing the <see cref="SelmelixControlGrainNotificationMessage"/>.</param>
    /// <param name="defaultPrefix">The default namespace prefix used when resolving element references.</param>
    /// <param name="nsmgr">The <see cref="System.Xml.XmlNamespaceManager"/> used to resolve namespaces and prefixes.</param>
    /// <returns>A <see cref="SelmelixControlGrainNotificationMessage"/> instance populated from the XML data.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixControlGrainNotificationMessage GetSelmelixControlGrainNotificationMessageFromElement
        (this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // Null arguments fall back to the "ns" prefix and a namespace manager bound to the IEEE
        // 2030.5 namespace, so callers who pass nothing still resolve elements in that namespace.
        return
            new SelmelixControlGrainNotificationMessage(xmlElement, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// Gets a <see cref="SelmelixControlGrainNotificationMessage"/> from the value of the specified property name in the XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the property.</param>
    /// <param name="propertyName">The name of the property to retrieve.</param>
    /// <param name="defaultPrefix">The default namespace prefix used when resolving element references.</param>
    /// <param name="nsmgr">The <see cref="System.Xml.XmlNamespaceManager"/> used to resolve namespaces and prefixes.</param>
    /// <returns>A <see cref="SelmelixControlGrainNotificationMessage"/> instance populated from the specified property.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixControlGrainNotificationMessage
        GetSelmelixControlGrainNotificationMessageFromElement
        (this XmlElement xmlElement, string propertyName, string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null)
    {
        // The same "ns" and IEEE 2030.5 fallbacks apply here; if they were changed in one overload
        // and not the others, lookups would disagree about which namespace the child element lives
        // in.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixControlGrainNotificationMessageFromElement);
    }

    /// <summary>
    /// Tries to get a <see cref="SelmelixControlGrainNotificationMessage"/> from the value of the specified property name in the XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the property.</param>
    /// <param name="propertyName">The name of the property to retrieve.</param>
    /// <param name="defaultPrefix">The default namespace prefix used when resolving element references.</param>
    /// <param name="nsmgr">The <see cref="System.Xml.XmlNamespaceManager"/> used to resolve namespaces and prefixes.</param>
    /// <returns>A <see cref="SelmelixControlGrainNotificationMessage"/> instance populated from the specified property.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixControlGrainNotificationMessage
        TryGetSelmelixControlGrainNotificationMessageFromElement
        (this XmlElement xmlElement, string propertyName, string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null)
    {
        // This is the tolerant path for a child element that may be absent; it uses the same
        // namespace fallbacks as the required lookup.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixControlGrainNotificationMessageFromElement);
    }

    /// <summary>
    /// Converts the specified <see cref="System.Xml.XmlElement"/> into a collection of <see cref="SelmelixControlGrainNotificationMessage"/> values.
    /// </summary>
    /// <param name="xmlElement">The XML element representing the collection.</param>
    /// <param name="propertyName">The name of the property to retrieve.</param>
    /// <param name="defaultPrefix">The default namespace prefix used when resolving element references.</param>
    /// <param name="nsmgr">The <see cref="System.Xml.XmlNamespaceManager"/> used to resolve namespaces and prefixes.</param>
    /// <returns>An array of <see cref="SelmelixControlGrainNotificationMessage"/> instances populated from the XML data.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixControlGrainNotificationMessage>
        GetSelmelixControlGrainNotificationMessageArrayFromElement
        (this XmlElement xmlElement, string propertyName, string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null)
    {
        // Each item is built with the element-level overload, so every item must match the
        // single-message layout.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixControlGrainNotificationMessageFromElement);
    }

    /// <summary>
    /// Tries to get a collection of <see cref="SelmelixControlGrainNotificationMessage"/> from the value of the specified property name in the XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the property.</param>
    /// <param name="propertyName">The name of the property to retrieve.</param>
    /// <param name="defaultPrefix">The default namespace prefix used when resolving element references.</param>
    /// <param name="nsmgr">The <see cref="System.Xml.XmlNamespaceManager"/> used to resolve namespaces and prefixes.</param>
    /// <returns>An array of <see cref="SelmelixControlGrainNotificationMessage"/> instances populated from the specified property.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixControlGrainNotificationMessage>?
        TryGetSelmelixControlGrainNotificationMessageArrayFromElement
        (this XmlElement xmlElement, string propertyName, string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null)
    {
        // The nullable result separates a missing collection from an empty one; the namespace
        // defaults match the other overloads.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixControlGrainNotificationMessageFromElement);
    }
}
