/*
 * Extension methods that read SetVariablesRequest instances from XML, from the element itself or
 * from a named child, one at a time or as a list. Every method supplies defaults before calling
 * the constructor or a generic helper. The prefix falls back to "ns", and when no namespace
 * manager is passed, one is built from the element that binds "ns" to the shared namespace URI.
 */
using System.Xml;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;


namespace Torrinix.Actors.Devices.Selmelix;

public static class SetVariablesRequestXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetVariablesRequest GetSetVariablesRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => new(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Unlike the overload above, this one locates the child named propertyName first. It then
    /// hands the resolved prefix and manager on to the constructor, so nested lookups use the same
    /// namespace binding.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetVariablesRequest GetSetVariablesRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectFromElement<SetVariablesRequest>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (e, d, n) => new SetVariablesRequest(e, d, n));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetVariablesRequest? TryGetSetVariablesRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectFromElement<SetVariablesRequest>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (e, d, n) => new SetVariablesRequest(e, d, n));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetVariablesRequest> GetSetVariablesRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectArrayFromElement<SetVariablesRequest>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (e, d, n) => new SetVariablesRequest(e, d, n));

    /// <summary>
    /// Returns a nullable list, so callers must handle null. Each entry is built with the same
    /// three-argument constructor that the single-object reads use.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetVariablesRequest>? TryGetSetVariablesRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectArrayFromElement<SetVariablesRequest>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (e, d, n) => new SetVariablesRequest(e, d, n));
}
