/*
 * Extension methods on XmlElement that read GetVariablesNotificationMessage records from XML in
 * the urn:ieee:std:2030.5:ns namespace. Each method turns a missing prefix into "ns" and a missing
 * namespace manager into one from XmlSerializationExtensions.DefaultNamespaceManager that binds
 * "ns" to that namespace. It then either calls the record's internal XML constructor or hands the
 * element-only overload to a Torrinix XML helper as the item reader. For example, calling the
 * element-only overload with no optional arguments builds the record with prefix "ns" and a
 * manager made for that element.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

public static class GetVariablesNotificationMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariablesNotificationMessage GetGetVariablesNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The defaults are worked out on each call, so a new manager is built every time none is
        // passed.
        return new GetVariablesNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariablesNotificationMessage GetGetVariablesNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The resolved prefix and manager are passed to the helper together with the reader, so
        // they are worked out once per call.
        return xmlElement.GetObjectFromElement<GetVariablesNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetGetVariablesNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariablesNotificationMessage? TryGetGetVariablesNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement<GetVariablesNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetGetVariablesNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetVariablesNotificationMessage>? GetGetVariablesNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Unlike the JSON readers, both array forms here are declared nullable, the Get form
        // included.
        return (IReadOnlyList<GetVariablesNotificationMessage>?)xmlElement.GetObjectArrayFromElement<GetVariablesNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetGetVariablesNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetVariablesNotificationMessage>? TryGetGetVariablesNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The nullable cast passes a null from the helper through unchanged.
        return (IReadOnlyList<GetVariablesNotificationMessage>?)xmlElement.TryGetObjectArrayFromElement<GetVariablesNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetGetVariablesNotificationMessageFromElement);
    }
}
