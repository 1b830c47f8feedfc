/*
 * Extension methods on XmlElement that read GetVariablesRequestMessage records from XML in the
 * urn:ieee:std:2030.5:ns namespace. A missing prefix becomes "ns", and a missing namespace manager
 * becomes one built by XmlSerializationExtensions.DefaultNamespaceManager that binds "ns" to that
 * namespace. The element-only overload calls the internal XML constructor, which reads the nested
 * "request" child with the same prefix and manager. The named and array overloads hand that
 * overload to Torrinix XML helpers as the item reader, so every path uses the same prefix
 * resolution.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

public static class GetVariablesRequestMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariablesRequestMessage GetGetVariablesRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // With both optional arguments null, the record is built with prefix "ns" and a manager
        // made for this element.
        return new GetVariablesRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariablesRequestMessage GetGetVariablesRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The resolved prefix and manager go to the helper together with the reader, so they are
        // worked out once per call.
        return xmlElement.GetObjectFromElement<GetVariablesRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetGetVariablesRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariablesRequestMessage? TryGetGetVariablesRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The Try form returns a nullable result where the Get form does not.
        return xmlElement.TryGetObjectFromElement<GetVariablesRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetGetVariablesRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetVariablesRequestMessage>? GetGetVariablesRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The Get array form is declared nullable, just like the Try form.
        return (IReadOnlyList<GetVariablesRequestMessage>?)xmlElement.GetObjectArrayFromElement<GetVariablesRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetGetVariablesRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetVariablesRequestMessage>? TryGetGetVariablesRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The nullable cast passes a null from the helper through unchanged.
        return (IReadOnlyList<GetVariablesRequestMessage>?)xmlElement.TryGetObjectArrayFromElement<GetVariablesRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetGetVariablesRequestMessageFromElement);
    }
}
