/*
 * Reads SelmelixSolarForecastResultResponse from XML, either from the element itself or from named
 * children, singly or as lists. Every method fills a missing prefix with "ns" and a missing
 * namespace manager with one made by DefaultNamespaceManager for that prefix. It then calls the
 * XmlElement constructor directly or hands the work to a Torrinix.Text.Json helper. The
 * constructor passes the prefix and manager on to the status reader, so the defaults chosen here
 * reach the child lookup.
 */
using System.Xml;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Collections.Generic;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// XML readers for SelmelixSolarForecastResultResponse, defaulting to prefix "ns" bound to the 2030.5
/// namespace.
/// </summary>
public static class SelmelixSolarForecastResultResponseXmlSerializer
{
    /// <summary>
    /// Entry point for an element that is itself the response; it skips any name lookup and passes
    /// the element straight to the constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixSolarForecastResultResponse GetSelmelixSolarForecastResultResponseFromElement(
        this XmlElement xmlElement,
        string defaultPrefix = null!,
        XmlNamespaceManager nsmgr = null!)
            => new SelmelixSolarForecastResultResponse(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Passes GetSelmelixSolarForecastResultResponseFromElement as the factory, so nested items get
    /// the same namespace defaults.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixSolarForecastResultResponse GetSelmelixSolarForecastResultResponseFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null!,
        XmlNamespaceManager nsmgr = null!)
            => xmlElement.GetObjectFromElement<SelmelixSolarForecastResultResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixSolarForecastResultResponseFromElement);

    /// <summary>
    /// Uses the same lookup as the non-Try reader, but its nullable return type means the result
    /// must be checked before use.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixSolarForecastResultResponse? TryGetSelmelixSolarForecastResultResponseFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!)
        => xmlElement.TryGetObjectFromElement<SelmelixSolarForecastResultResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixSolarForecastResultResponseFromElement);

    /// <summary>
    /// Each child matched by propertyName becomes one list item, built by the element reader with
    /// the resolved prefix and manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixSolarForecastResultResponse> GetSelmelixSolarForecastResultResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!)
        => xmlElement.GetObjectArrayFromElement<SelmelixSolarForecastResultResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixSolarForecastResultResponseFromElement);

    /// <summary>
    /// Nullable list form; a caller that needs an empty list instead of null has to supply it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixSolarForecastResultResponse>? TryGetSelmelixSolarForecastResultResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!)
        => xmlElement.TryGetObjectArrayFromElement<SelmelixSolarForecastResultResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixSolarForecastResultResponseFromElement);
}
