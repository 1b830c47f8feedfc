/*
 * Builds UpdateDeviceConfigurationNotificationMessage objects from XmlElement nodes, either from
 * the element itself or from a named child, singly or as a list. Each overload first resolves its
 * optional arguments. A null prefix becomes "ns", and a null namespace manager is created from the
 * element with "ns" paired with "urn:ieee:std:2030.5:ns". The resolved prefix and manager then go
 * either straight to the message's internal XML constructor or, with the first overload as the
 * allocator, to the shared element helpers.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.CSIP.Requests;

public static class UpdateDeviceConfigurationNotificationMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateDeviceConfigurationNotificationMessage GetUpdateDeviceConfigurationNotificationMessageFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // With only an element supplied, the call gets prefix "ns" and a new manager; when a
        // caller passes its own manager, that creation step is skipped.
        return new UpdateDeviceConfigurationNotificationMessage(
            xmlElement,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateDeviceConfigurationNotificationMessage GetUpdateDeviceConfigurationNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // The default manager is created from the outer element, not the named child, and the
        // first overload is passed as the allocator for whatever the helper selects.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), allocator: GetUpdateDeviceConfigurationNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateDeviceConfigurationNotificationMessage TryGetUpdateDeviceConfigurationNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // This has the same defaults as the Get form; what happens when the named child is absent
        // is decided by TryGetObjectFromElement.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), allocator: GetUpdateDeviceConfigurationNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateDeviceConfigurationNotificationMessage> GetUpdateDeviceConfigurationNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // The prefix and manager are resolved once per call, so every list item is built with the
        // same pair.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), allocator: GetUpdateDeviceConfigurationNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateDeviceConfigurationNotificationMessage> TryGetUpdateDeviceConfigurationNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), allocator: GetUpdateDeviceConfigurationNotificationMessageFromElement);
    }
}
