/*
 * Extension methods on XmlElement that read UpdateFirmwareNotificationMessage records. Each
 * overload turns a null prefix into "ns" and a null namespace manager into one built from the
 * element by DefaultNamespaceManager. It then either constructs the record directly or passes the
 * resolved values and the single-element reader to a generic helper. The defaults are resolved
 * before any helper runs, so callers may leave out both optional arguments.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

#nullable enable

public static class UpdateFirmwareNotificationMessageXmlSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static UpdateFirmwareNotificationMessage GetUpdateFirmwareNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Example: called with only an element, the record is built with prefix "ns" and a manager
        // made from that element. An explicit prefix such as "p" is passed through as is.
        return new UpdateFirmwareNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static UpdateFirmwareNotificationMessage GetUpdateFirmwareNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The converter is the single-element overload above. The prefix and manager already
        // resolved here are handed to the helper with it.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUpdateFirmwareNotificationMessageFromElement);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static UpdateFirmwareNotificationMessage TryGetUpdateFirmwareNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Matches the Get form except for the helper it calls.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUpdateFirmwareNotificationMessageFromElement);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateFirmwareNotificationMessage> GetUpdateFirmwareNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Array form: the same converter and resolved prefix and manager go to the array helper.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUpdateFirmwareNotificationMessageFromElement);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateFirmwareNotificationMessage> TryGetUpdateFirmwareNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Try variant of the array read, with defaults resolved the same way.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUpdateFirmwareNotificationMessageFromElement);
    }
    
}
