/*
 * Provides XmlElement extension methods that build TariffRate values from XML, mirroring the JSON
 * extensions in TariffRate.cs. Every method replaces a null prefix with "ns" and a null namespace
 * manager with DefaultNamespaceManager's result before doing any lookup. The first overload calls
 * TariffRate's internal XML constructor on the element itself. The others pass that overload as
 * the allocator to the generic single, optional, list and optional-list helpers.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Common.Services.Catalog.Models;

public static class TariffRateXmlSerializer
{
    /// <summary>
    /// Treats xmlElement itself as the rate, and gives code outside the assembly access to the
    /// internal constructor it calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffRate GetTariffRateFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    )
        => new TariffRate(
            xmlElement: xmlElement,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager()
        );

    /// <summary>
    /// Finds the child named propertyName and hands it to the allocator;
    /// TryGetTariffRateFromElement differs only in its nullable result.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffRate GetTariffRateFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    )
        => xmlElement.GetObjectFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            allocator: GetTariffRateFromElement
        );

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffRate? TryGetTariffRateFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    )
        => xmlElement.TryGetObjectFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            allocator: GetTariffRateFromElement
        );

    /// <summary>
    /// Builds one TariffRate for each item the helper yields and returns them as a read-only list;
    /// the Try form below allows a null list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffRate> GetTariffRateArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    )
        => xmlElement.GetObjectArrayFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            allocator: GetTariffRateFromElement
        );

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffRate>? TryGetTariffRateArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    )
        => xmlElement.TryGetObjectArrayFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            allocator: GetTariffRateFromElement
        );
}
