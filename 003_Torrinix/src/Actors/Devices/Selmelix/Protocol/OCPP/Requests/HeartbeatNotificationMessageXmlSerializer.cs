/*
 * Extension methods on XmlElement that read HeartbeatNotificationMessage records from XML in the
 * urn:ieee:std:2030.5:ns namespace, following the same pattern as the get-variables readers. A
 * null prefix becomes "ns", and a null namespace manager becomes one from
 * XmlSerializationExtensions.DefaultNamespaceManager that binds "ns" to that namespace. The
 * element-only overload calls the HeartbeatNotificationMessage constructor that takes an element,
 * a prefix and a manager. The named, Try and array overloads pass that overload to the Torrinix
 * XML helpers as the item reader, so all of them end in that same constructor.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

public static class HeartbeatNotificationMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatNotificationMessage GetHeartbeatNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // A prefix or manager supplied by the caller is used as given, and only null arguments
        // fall back to the defaults.
        return new HeartbeatNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatNotificationMessage GetHeartbeatNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Locating the named child is left to GetObjectFromElement, and this method supplies the
        // prefix, the manager and the reader.
        return xmlElement.GetObjectFromElement<HeartbeatNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetHeartbeatNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatNotificationMessage? TryGetHeartbeatNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The Try form returns a nullable result where the Get form does not.
        return xmlElement.TryGetObjectFromElement<HeartbeatNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetHeartbeatNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatNotificationMessage>? GetHeartbeatNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Both array forms here are declared nullable, the Get form included.
        return (IReadOnlyList<HeartbeatNotificationMessage>?)xmlElement.GetObjectArrayFromElement<HeartbeatNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetHeartbeatNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatNotificationMessage>? TryGetHeartbeatNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The nullable cast passes a null from the helper through, and it throws if a returned
        // collection does not implement IReadOnlyList.
        return (IReadOnlyList<HeartbeatNotificationMessage>?)xmlElement.TryGetObjectArrayFromElement<HeartbeatNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetHeartbeatNotificationMessageFromElement);
    }
}
