/*
 * Reads SelmelixUpdateFirmwareNotificationMessage from XML, following the boot-notification XML
 * reader step for step. Before any element is read, each method defaults a missing namespace
 * manager to one built from the element with prefix "ns" and the message namespace. It also
 * defaults a missing prefix to "ns". The first overload calls the XmlElement constructor, and the
 * rest hand that overload as a method group to helpers that locate a named child or a list of
 * children.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// XML Serialization for <see cref="SelmelixUpdateFirmwareNotificationMessage"/>
/// </summary>
public static class SelmelixUpdateFirmwareNotificationMessageXmlSerializer
{
    /// <inheritdoc cref="SelmelixUpdateFirmwareNotificationMessage" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixUpdateFirmwareNotificationMessage GetSelmelixUpdateFirmwareNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Both defaults apply only when the value is null. Passing one overrides just that one, so
        // a custom manager still pairs with "ns" unless a prefix is also given.
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");
        defaultPrefix ??= "ns";
        // The element, resolved prefix and manager go straight to the constructor, and no child
        // lookup happens here.
        return new SelmelixUpdateFirmwareNotificationMessage(xmlElement, defaultPrefix, nsmgr);
    }

    /// <inheritdoc cref="SelmelixUpdateFirmwareNotificationMessage" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixUpdateFirmwareNotificationMessage GetSelmelixUpdateFirmwareNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");
        defaultPrefix ??= "ns";
        // The overload without propertyName serves as the per-element reader, so the named child
        // is read with this call's resolved prefix and manager.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix, nsmgr, GetSelmelixUpdateFirmwareNotificationMessageFromElement);
    }

    /// <inheritdoc cref="SelmelixUpdateFirmwareNotificationMessage" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixUpdateFirmwareNotificationMessage? TryGetSelmelixUpdateFirmwareNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");
        defaultPrefix ??= "ns";
        // The nullable return allows a missing child to come back as null instead of a message.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix, nsmgr, GetSelmelixUpdateFirmwareNotificationMessageFromElement);
    }

    /// <inheritdoc cref="SelmelixUpdateFirmwareNotificationMessage" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixUpdateFirmwareNotificationMessage> GetSelmelixUpdateFirmwareNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");
        defaultPrefix ??= "ns";
        // Each matching child is built by the first overload with the prefix and manager resolved
        // above.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix, nsmgr, GetSelmelixUpdateFirmwareNotificationMessageFromElement);
    }

    /// <inheritdoc cref="SelmelixUpdateFirmwareNotificationMessage" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixUpdateFirmwareNotificationMessage> TryGetSelmelixUpdateFirmwareNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");
        defaultPrefix ??= "ns";
        // This uses the same reader and defaults as the array method above, routed through the Try
        // array helper.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix, nsmgr, GetSelmelixUpdateFirmwareNotificationMessageFromElement);
    }
    
}
