/*
 * Extension methods that read SolarObservation values from XmlElement nodes, following the same
 * pattern as SolarPanelStateXmlSerializer. A missing prefix defaults to "ns", and a missing
 * manager is replaced by one from DefaultNamespaceManager for the IEEE 2030.5 namespace URI, even
 * though the type sits in the Weather namespace. The single-element overload constructs
 * SolarObservation from the element, prefix and manager. The named, Try and array overloads supply
 * that overload as the per-element reader to the generic object helpers.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using Torrinix.Graph;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Sites.Weather;

public static class SolarObservationXmlSerializer
{
    /// <summary>
    /// The resolved prefix and manager go straight to the SolarObservation constructor. A
    /// caller-supplied manager must therefore bind whichever prefix is used, which is "ns" when
    /// defaultPrefix is null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarObservation GetSolarObservationFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarObservation GetSolarObservationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSolarObservationFromElement);
    /// <summary>
    /// Only the helper differs from the Get overload above, so the result for a missing property is
    /// whatever TryGetObjectFromElement returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarObservation TryGetSolarObservationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSolarObservationFromElement);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarObservation> GetSolarObservationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSolarObservationFromElement);
    /// <summary>
    /// As with the other Try overloads, what an absent property yields depends on
    /// TryGetObjectArrayFromElement rather than on anything here.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarObservation> TryGetSolarObservationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSolarObservationFromElement);
}
