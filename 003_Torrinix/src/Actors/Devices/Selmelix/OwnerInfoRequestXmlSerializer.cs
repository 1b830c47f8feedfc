/*
 * Extension methods that read OwnerInfoRequest instances from XML, either from the element itself
 * or from a named child, one at a time or as a list. Each call first fills in defaults: the prefix
 * becomes "ns", and when no namespace manager is given, one is built from the element that binds
 * "ns" to the same namespace URI the type serialises under. Both values then go to the constructor
 * or to a generic helper. The Try variants return results that can be null.
 */
using System.Xml;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;


namespace Torrinix.Actors.Devices.Selmelix;

public static class OwnerInfoRequestXmlSerializer
{
    /// <summary>
    /// With no optional arguments, defaultPrefix becomes "ns" and nsmgr comes from
    /// DefaultNamespaceManager("ns", the namespace URI), so child lookups such as "name" resolve in
    /// that namespace. A supplied manager is used as it is, while an omitted prefix still falls
    /// back to "ns", so pass a prefix that the manager binds.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OwnerInfoRequest GetOwnerInfoRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => new(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OwnerInfoRequest GetOwnerInfoRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectFromElement<OwnerInfoRequest>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (e, d, n) => new OwnerInfoRequest(e, d, n));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OwnerInfoRequest? TryGetOwnerInfoRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectFromElement<OwnerInfoRequest>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (e, d, n) => new OwnerInfoRequest(e, d, n));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<OwnerInfoRequest> GetOwnerInfoRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectArrayFromElement<OwnerInfoRequest>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (e, d, n) => new OwnerInfoRequest(e, d, n));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<OwnerInfoRequest>? TryGetOwnerInfoRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectArrayFromElement<OwnerInfoRequest>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (e, d, n) => new OwnerInfoRequest(e, d, n));
}
