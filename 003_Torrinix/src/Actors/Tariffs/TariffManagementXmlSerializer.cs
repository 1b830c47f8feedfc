/*
 * Adds XmlElement extension methods that decode TariffManagement values from XML. They read the
 * element itself, a named child, or arrays of them, each in a required and an optional form. A
 * missing prefix becomes "ns", and a missing namespace manager is built by DefaultNamespaceManager
 * to bind "ns" to the IEEE 2030.5 namespace. The element overload is the allocator that every
 * lookup method hands to the shared helpers.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using System.Buffers;

namespace Torrinix.Actors.Tariffs;

public static class TariffManagementXmlSerializer
{
    /// <summary>
    /// Decodes xmlElement itself through the TariffManagement element constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffManagement GetTariffManagementFromElement( 
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
      => new TariffManagement(
            xmlElement,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
           
    /// <summary>
    /// Finds the child named propertyName and builds it with the overload above, after applying the
    /// same defaults.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffManagement GetTariffManagementFromElement( 
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
      => xmlElement.GetObjectFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns", 
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetTariffManagementFromElement);

    /// <summary>
    /// Optional single lookup through TryGetObjectFromElement; its result is typed nullable.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffManagement? TryGetTariffManagementFromElement( 
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
      => xmlElement.TryGetObjectFromElement<TariffManagement>(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns", 
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetTariffManagementFromElement);

    /// <summary>
    /// Array form: the resolved prefix and manager are shared by all items, and each item goes
    /// through the same allocator.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffManagement> GetTariffManagementArrayFromElement( 
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
      => xmlElement.GetObjectArrayFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns", 
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetTariffManagementFromElement);

    /// <summary>
    /// Optional array form, typed nullable like the other Try methods.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffManagement>? TryGetTariffManagementArrayFromElement( 
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
      => xmlElement.TryGetObjectArrayFromElement<TariffManagement>(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns", 
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetTariffManagementFromElement);
}
