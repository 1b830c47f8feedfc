/*
 * Adds XmlElement extension methods that read SetDeviceOwnerNotificationMessage objects from XML,
 * one at a time or as lists, either from the element itself or from a named child. When the caller
 * passes no prefix, each method uses "ns". When the caller passes no namespace manager, each
 * method gets one that binds "ns" to urn:ieee:std:2030.5:ns. Each method then either calls the
 * internal XML constructor or hands the first overload to a shared helper as the factory for every
 * node that helper finds.
 */
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

public static class SetDeviceOwnerNotificationMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetDeviceOwnerNotificationMessage GetSetDeviceOwnerNotificationMessageFromElement(
        this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // Only null triggers the defaults, so an empty-string prefix is passed through unchanged.
        // For example, calling with just an element gives prefix "ns" and a manager obtained from
        // that element that maps "ns" to urn:ieee:std:2030.5:ns.
        return new SetDeviceOwnerNotificationMessage(
            xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetDeviceOwnerNotificationMessage GetSetDeviceOwnerNotificationMessageFromElement(
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // The defaults are worked out here from the outer element before the helper looks for
        // propertyName. The resulting prefix and manager go to the helper together with the
        // factory.
        return xmlElement.GetObjectFromElement<SetDeviceOwnerNotificationMessage>(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetSetDeviceOwnerNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetDeviceOwnerNotificationMessage? TryGetSetDeviceOwnerNotificationMessageFromElement(
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement<SetDeviceOwnerNotificationMessage>(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetSetDeviceOwnerNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetDeviceOwnerNotificationMessage> GetSetDeviceOwnerNotificationMessageArrayFromElement(
        this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement<SetDeviceOwnerNotificationMessage>(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetSetDeviceOwnerNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetDeviceOwnerNotificationMessage>? TryGetSetDeviceOwnerNotificationMessageArrayFromElement(
        this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // The Try form is typed to return a nullable list, and TryGetObjectArrayFromElement
        // decides when the result is null rather than empty.
        return xmlElement.TryGetObjectArrayFromElement<SetDeviceOwnerNotificationMessage>(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetSetDeviceOwnerNotificationMessageFromElement);
    }
}
