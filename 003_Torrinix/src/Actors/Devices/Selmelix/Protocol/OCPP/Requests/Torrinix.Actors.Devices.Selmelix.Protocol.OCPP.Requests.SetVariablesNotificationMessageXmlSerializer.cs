/*
 * XmlElement extension methods that build SetVariablesNotificationMessage objects. One method
 * builds directly from an element; the rest name a child and delegate to the shared GetObject and
 * GetObjectArray helpers. A missing prefix defaults to "ns", and a missing namespace manager
 * defaults to one from DefaultNamespaceManager. That manager binds "ns" to the same namespace URI
 * that the heartbeat messages use.
 */
using System.Xml;
using static System.Xml.Serialization.XmlElementExtensions;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

public static class SetVariablesNotificationMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetVariablesNotificationMessage GetSetVariablesNotificationMessageFromElement(this global::System.Xml.XmlElement xmlElement, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // Each ?? runs only when its argument is null. In that case a new manager is created on
        // every call, so passing one in avoids rebuilding it.
        return new SetVariablesNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetVariablesNotificationMessage GetSetVariablesNotificationMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // The element-level method above serves as the factory and receives the resolved prefix
        // and manager.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetVariablesNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetVariablesNotificationMessage? TryGetSetVariablesNotificationMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // The Try form's result is nullable and must be checked.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetVariablesNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetVariablesNotificationMessage> GetSetVariablesNotificationMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // The factory is applied to the selected items, and the results are returned as a
        // read-only list.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetVariablesNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetVariablesNotificationMessage>? TryGetSetVariablesNotificationMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // This is the nullable counterpart of the array method, and the same defaults apply.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetVariablesNotificationMessageFromElement);
    }
}
