/*
 * Extension methods that turn JSON elements and XML elements into Electrical values, either singly
 * or as lists. On the JSON side, every path ends in GetElectrical(JsonElement), which constructs
 * Electrical from the element. The named-property and array variants pass that method to
 * JsonElementExtensions helpers as a static lambda. The XML side does the same with the
 * GetElectricalFromElement method group. When the caller passes nothing, every XML method fills in
 * the prefix ns and a manager built from ns and urn:ieee:std:2030.5:ns.
 */
#nullable enable
using System.Buffers;
using System.Collections.Generic;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Components;

public static class ElectricalJsonSerializer
{
    /// <summary>
    /// All the JSON readers here end in this method, and the element passed in must itself be the
    /// Electrical object, not a parent that holds it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Electrical GetElectrical(this JsonElement element) => new(element);

    /// <summary>
    /// Looks up propertyName on element and reads its value with GetElectrical; the lambda is
    /// static, so it cannot capture any state.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Electrical GetElectrical(this JsonElement element, string propertyName) => JsonElementExtensions.GetObject(element, propertyName, static (e) => e.GetElectrical());

    /// <summary>
    /// Differs from GetElectrical(element, propertyName) only in calling TryGetObject instead of
    /// GetObject; the per-value reader is the same.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Electrical TryGetElectrical(this JsonElement element, string propertyName) => JsonElementExtensions.TryGetObject(element, propertyName, static (e) => e.GetElectrical());

    /// <summary>
    /// Treats element itself as the array and maps each item through GetElectrical.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Electrical> GetElectricalArray(this JsonElement element) => JsonElementExtensions.GetObjectArray(element, static (e) => e.GetElectrical());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Electrical> GetElectricalArray(this JsonElement element, string propertyName) => JsonElementExtensions.GetObjectArray(element, propertyName, static (e) => e.GetElectrical());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Electrical> TryGetElectricalArray(this JsonElement element, string propertyName) => JsonElementExtensions.TryGetObjectArray(element, propertyName, static (e) => e.GetElectrical());

}

public static class ElectricalXmlSerializer
{
    /// <summary>
    /// The two fallbacks are applied separately: if only nsmgr is omitted, the manager is still
    /// built for the prefix ns even when defaultPrefix names another prefix, so a caller using its
    /// own prefix should pass a matching manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Electrical GetElectricalFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    ) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// The resolved prefix and manager go to GetObjectFromElement together with the
    /// GetElectricalFromElement method group, which serves as the per-element reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Electrical GetElectricalFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    ) => xmlElement.GetObjectFromElement<Electrical>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricalFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Electrical? TryGetElectricalFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    ) => xmlElement.TryGetObjectFromElement<Electrical>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricalFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Electrical> GetElectricalArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    ) => xmlElement.GetObjectArrayFromElement<Electrical>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricalFromElement);

    /// <summary>
    /// Uses the same fallbacks as the overloads above; only the helper differs,
    /// TryGetObjectArrayFromElement here.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Electrical> TryGetElectricalArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    ) => xmlElement.TryGetObjectArrayFromElement<Electrical>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricalFromElement);

}
