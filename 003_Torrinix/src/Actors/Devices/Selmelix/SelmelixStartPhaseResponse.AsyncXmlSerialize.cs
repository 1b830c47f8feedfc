/*
 * Each overload settles a prefix and a namespace manager before the helpers run, defaulting to
 * "ns" and a manager built for that prefix. Single, named-child and array readers all use
 * GetSelmelixStartPhaseResponseFromElement as the per-item factory.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;
/// <summary>
/// XML readers for SelmelixStartPhaseResponse; by default they bind "ns" to the IEEE 2030.5
/// namespace.
/// </summary>
public static class SelmelixStartPhaseResponseXmlSerializer
{
    /// <summary>
    /// The prefix passed here reaches the constructor, but the constructor looks up "status" with
    /// an empty prefix instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartPhaseResponse GetSelmelixStartPhaseResponseFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    /// <summary>
    /// The method group binds to the overload above, whose signature matches the factory the helper
    /// expects.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartPhaseResponse? GetSelmelixStartPhaseResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStartPhaseResponseFromElement);

    /// <summary>
    /// The Try form goes through TryGetObjectFromElement and returns a nullable value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartPhaseResponse? TryGetSelmelixStartPhaseResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStartPhaseResponseFromElement);

    /// <summary>
    /// The array reader applies the factory to each matching child. Its nullable return type covers
    /// the no-list case.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStartPhaseResponse>? GetSelmelixStartPhaseResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStartPhaseResponseFromElement);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStartPhaseResponse>? TryGetSelmelixStartPhaseResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStartPhaseResponseFromElement);
}
