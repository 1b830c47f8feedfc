/*
 * Extension methods that read SolarPanelState from XmlElement nodes, mirroring the JSON
 * serializer. Every overload resolves its optional arguments the same way. A null prefix becomes
 * "ns", and a null manager is replaced by one from DefaultNamespaceManager that binds "ns" to the
 * IEEE 2030.5 namespace URI, the same namespace SolarPanelState writes. The single-element
 * overload then calls the internal XML constructor. The named and array overloads pass it as the
 * per-element reader to the generic object helpers.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Torrinix.Graph;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Sites.State;

public static class SolarPanelStateXmlSerializer
{
    /// <summary>
    /// A caller-supplied nsmgr with no prefix is still paired with "ns", so that manager must bind
    /// "ns" for the child lookups to use it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelState GetSolarPanelStateFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// The fallback manager is obtained from xmlElement, the outer element, on every call where
    /// nsmgr is null. Code that reads many elements can build one manager and pass it in.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelState GetSolarPanelStateFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSolarPanelStateFromElement);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelState TryGetSolarPanelStateFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSolarPanelStateFromElement);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelState> GetSolarPanelStateArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSolarPanelStateFromElement);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelState> TryGetSolarPanelStateArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSolarPanelStateFromElement);
}
