/*
 * Turns IEEE 2030.5 XML into SelmelixEvAvailabilityForecastResultResponse values. The first method
 * parses the element it is called on through the response's constructor. The other four look up a
 * child or children by property name through shared Torrinix helpers and hand this file's
 * same-named method group over as the per-element parser. Each method resolves its prefix and
 * namespace manager once with ?? and passes that pair down, so the lookup and the parser receive
 * the same bindings.
 */
using Torrinix.Text.Json;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Extension helpers that read SelmelixEvAvailabilityForecastResultResponse values from IEEE 2030.5
/// XML elements; when no prefix or namespace manager is given, every method falls back to prefix
/// "ns" bound to the 2030.5 namespace.
/// </summary>
public static class SelmelixEvAvailabilityForecastResultResponseXmlSerializer
{
    /// <summary>
    /// Builds the response straight from this element. Because of the ?? on nsmgr,
    /// DefaultNamespaceManager runs only when the caller supplied no manager, so passing one that
    /// is already built avoids making a new one on every call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixEvAvailabilityForecastResultResponse GetSelmelixEvAvailabilityForecastResultResponseFromElement(this XmlElement xmlElement,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Finds a single child by propertyName through GetObjectFromElement, which receives the
    /// resolved prefix and manager together with the parser.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixEvAvailabilityForecastResultResponse? GetSelmelixEvAvailabilityForecastResultResponseFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.GetObjectFromElement<SelmelixEvAvailabilityForecastResultResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
        GetSelmelixEvAvailabilityForecastResultResponseFromElement);

    /// <summary>
    /// Does the same lookup as the overload above, but through TryGetObjectFromElement. Both pass
    /// identical arguments and the same parser, so any difference between them comes only from how
    /// the helper treats the lookup.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixEvAvailabilityForecastResultResponse? TryGetSelmelixEvAvailabilityForecastResultResponseFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.TryGetObjectFromElement<SelmelixEvAvailabilityForecastResultResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
        GetSelmelixEvAvailabilityForecastResultResponseFromElement);

    /// <summary>
    /// Returns a list through GetObjectArrayFromElement using the same parser. The return type
    /// allows null entries as well as a null list, so callers must check both.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixEvAvailabilityForecastResultResponse?>? GetSelmelixEvAvailabilityForecastResultResponseArrayFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.GetObjectArrayFromElement<SelmelixEvAvailabilityForecastResultResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
        GetSelmelixEvAvailabilityForecastResultResponseFromElement);

    /// <summary>
    /// Try counterpart of the list lookup, taking identical arguments and the same parser.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixEvAvailabilityForecastResultResponse?>? TryGetSelmelixEvAvailabilityForecastResultResponseArrayFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.TryGetObjectArrayFromElement<SelmelixEvAvailabilityForecastResultResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
        GetSelmelixEvAvailabilityForecastResultResponseFromElement);
}
