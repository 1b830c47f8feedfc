/*
 * Builds NotifyEventRequest records from XML elements in the "urn:ieee:std:2030.5:ns" namespace,
 * the same namespace the record writes in ToXmlAsync. Each overload fills in a null prefix with
 * "ns" and a null namespace manager with one built from the element for that prefix and namespace.
 * It then either calls the record's XML constructor or hands the first overload to a generic
 * object or array reader.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public static class NotifyEventRequestXmlSerializer
{
    
    /// <summary>
    /// Parses xmlElement itself as the request; when only the element is given, both defaults
    /// apply.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.NotifyEventRequest GetNotifyEventRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The fallback manager is always built with "ns", whatever defaultPrefix was passed.
        return new Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.NotifyEventRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.NotifyEventRequest GetNotifyEventRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The defaults are resolved once here and passed to the reader, which uses the first
        // overload to parse the child element named propertyName.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetNotifyEventRequestFromElement);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.NotifyEventRequest? TryGetNotifyEventRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetNotifyEventRequestFromElement);
    }

    /// <summary>
    /// List form: the reader is given the first overload to parse each item.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.NotifyEventRequest> GetNotifyEventRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetNotifyEventRequestFromElement);
    }

    /// <summary>
    /// Unlike the other Try reader, this one is typed as a non-nullable list.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.NotifyEventRequest> TryGetNotifyEventRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetNotifyEventRequestFromElement);
    }
}
