/*
 * Provides XmlElement extension methods that build SolarPanelModel values from XML. Each method
 * first turns a null prefix into "ns" and a null namespace manager into one from
 * DefaultNamespaceManager, so callers can omit both. The first overload calls the model's XML
 * constructor directly. The property-name overloads pass GetSolarPanelModelFromElement as the
 * allocator to the generic single, optional, list and optional-list helpers, so the constructor
 * remains the one place that maps XML to fields.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Common.Services.Catalog.Models;

public static class SolarPanelModelXmlSerializer
{
    /// <summary>
    /// Reads xmlElement itself as the model, with no child lookup; a caller-given nsmgr is used as
    /// is, so any prefix it lacks is not added here.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelModel GetSolarPanelModelFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    )
        => new SolarPanelModel(
            xmlElement: xmlElement,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager()
        );

    /// <summary>
    /// Looks up the child named propertyName and builds the model from it through the allocator;
    /// the Try variant below differs only in its nullable result.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelModel GetSolarPanelModelFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    )
        => xmlElement.GetObjectFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            allocator: GetSolarPanelModelFromElement
        );

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelModel? TryGetSolarPanelModelFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    )
        => xmlElement.TryGetObjectFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            allocator: GetSolarPanelModelFromElement
        );

    /// <summary>
    /// The array forms return an IReadOnlyList built by the same allocator, one model per item the
    /// helper finds.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelModel> GetSolarPanelModelArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    )
        => xmlElement.GetObjectArrayFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            allocator: GetSolarPanelModelFromElement
        );

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelModel>? TryGetSolarPanelModelArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    )
        => xmlElement.TryGetObjectArrayFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            allocator: GetSolarPanelModelFromElement
        );
}
