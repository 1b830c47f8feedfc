/*
 * Adds XmlElement extension methods that build GetLogRequest values from XML. They can read the
 * element itself, a named child, or arrays, each with a nullable Try form. Every method fills in a
 * missing prefix and namespace manager before reaching the internal XML constructor.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public static class GetLogRequestXmlSerializer
{
    /// <summary>
    /// If defaultPrefix is omitted, 'ns' is used. If nsmgr is omitted, one is requested from
    /// DefaultNamespaceManager with 'ns' and the 2030.5 urn, so child lookups such as requestId
    /// resolve under that prefix. A caller who passes its own nsmgr but no prefix must still have
    /// 'ns' bound in that manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetLogRequest GetGetLogRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Locates the child named propertyName and hands it to GetGetLogRequestFromElement. The prefix
    /// and manager defaults are already applied at this point, so the factory never builds a second
    /// manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetLogRequest GetGetLogRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        xmlElement.GetObjectFromElement<GetLogRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetLogRequestFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetLogRequest? TryGetGetLogRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        xmlElement.TryGetObjectFromElement<GetLogRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetLogRequestFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetLogRequest> GetGetLogRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        xmlElement.GetObjectArrayFromElement<GetLogRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetLogRequestFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetLogRequest>? TryGetGetLogRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        xmlElement.TryGetObjectArrayFromElement<GetLogRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetLogRequestFromElement);
}
