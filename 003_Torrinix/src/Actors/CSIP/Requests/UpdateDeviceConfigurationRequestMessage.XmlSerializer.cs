/*
 * Builds UpdateDeviceConfigurationRequestMessage objects from XmlElement nodes, either from the
 * element itself or from a named child, singly or as a list. Before any parsing, a null prefix is
 * replaced with "ns" and a null XmlNamespaceManager is replaced with one created from the element
 * for that prefix and "urn:ieee:std:2030.5:ns". The first overload passes the resolved values to
 * the internal XML constructor. The named and array overloads pass them, together with the first
 * overload as the allocator, to the shared element helpers.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.CSIP.Requests;

public static class UpdateDeviceConfigurationRequestMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateDeviceConfigurationRequestMessage GetUpdateDeviceConfigurationRequestMessageFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // Example: a call with only the element passes prefix "ns" and a manager created from that
        // element; a caller-supplied prefix or manager is passed through unchanged.
        return new UpdateDeviceConfigurationRequestMessage(
            xmlElement,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateDeviceConfigurationRequestMessage GetUpdateDeviceConfigurationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // The manager is created from the outer element, and the first overload is reused as the
        // allocator, so a child is parsed the same way as a top-level element.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), allocator: GetUpdateDeviceConfigurationRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateDeviceConfigurationRequestMessage TryGetUpdateDeviceConfigurationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // The defaults match the Get overload; handling of an absent child is left to
        // TryGetObjectFromElement.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), allocator: GetUpdateDeviceConfigurationRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateDeviceConfigurationRequestMessage> GetUpdateDeviceConfigurationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), allocator: GetUpdateDeviceConfigurationRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateDeviceConfigurationRequestMessage> TryGetUpdateDeviceConfigurationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // The resolved prefix and manager are shared by all items, and the allocator turns each
        // selected element into a request message.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), allocator: GetUpdateDeviceConfigurationRequestMessageFromElement);
    }
}
