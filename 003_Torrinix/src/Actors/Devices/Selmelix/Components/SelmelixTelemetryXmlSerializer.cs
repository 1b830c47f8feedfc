/*
 * Gives XmlElement extension readers that build SelmelixTelemetry from 2030.5 XML, following the
 * same pattern as the EnergyStorageSystem readers. The element-only overload calls the record's
 * XML constructor. The named, optional and array overloads hand that overload, with the resolved
 * prefix and manager, to generic object helpers that find the child elements.
 */
#nullable enable

namespace Torrinix.Actors.Devices.Selmelix.Components;

using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

/// <summary>
/// Extension readers that build SelmelixTelemetry from XML. A null prefix falls back to "ns", and a
/// null namespace manager falls back to one that binds "ns" to the IEEE 2030.5 namespace, so
/// callers can omit both.
/// </summary>
public static class SelmelixTelemetryXmlSerializer
{
    /// <summary>
    /// The fallback manager is built for "ns" alone, whatever defaultPrefix is. Passing "x" without
    /// a manager leaves "x" resolved against a manager made for "ns".
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining) ]
    public static SelmelixTelemetry GetSelmelixTelemetryFromElement (this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new SelmelixTelemetry (xmlElement, defaultPrefix is null ? "ns" : defaultPrefix, nsmgr is null ? xmlElement.DefaultNamespaceManager ("ns", "urn:ieee:std:2030.5:ns") : nsmgr);

    /// <summary>
    /// Resolves the defaults once here and passes them with the factory to GetObjectFromElement.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining) ]
    public static SelmelixTelemetry GetSelmelixTelemetryFromElement (this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement<SelmelixTelemetry> (propertyName, defaultPrefix is null ? "ns" : defaultPrefix, nsmgr is null ? xmlElement.DefaultNamespaceManager ("ns", "urn:ieee:std:2030.5:ns") : nsmgr, GetSelmelixTelemetryFromElement);

    /// <summary>
    /// Returns a nullable telemetry, unlike GetSelmelixTelemetryFromElement, which leaves room for
    /// a missing child.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining) ]
    public static SelmelixTelemetry? TryGetSelmelixTelemetryFromElement (this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement<SelmelixTelemetry> (propertyName, defaultPrefix is null ? "ns" : defaultPrefix, nsmgr is null ? xmlElement.DefaultNamespaceManager ("ns", "urn:ieee:std:2030.5:ns") : nsmgr, GetSelmelixTelemetryFromElement);

    /// <summary>
    /// Each matched element becomes a record through the same element-only factory.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining) ]
    public static IReadOnlyList<SelmelixTelemetry> GetSelmelixTelemetryArrayFromElement (this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement<SelmelixTelemetry> (propertyName, defaultPrefix is null ? "ns" : defaultPrefix, nsmgr is null ? xmlElement.DefaultNamespaceManager ("ns", "urn:ieee:std:2030.5:ns") : nsmgr, GetSelmelixTelemetryFromElement);

    /// <summary>
    /// The Try array form keeps a non-nullable list return.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining) ]
    public static IReadOnlyList<SelmelixTelemetry> TryGetSelmelixTelemetryArrayFromElement (this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement<SelmelixTelemetry> (propertyName, defaultPrefix is null ? "ns" : defaultPrefix, nsmgr is null ? xmlElement.DefaultNamespaceManager ("ns", "urn:ieee:std:2030.5:ns") : nsmgr, GetSelmelixTelemetryFromElement);

}
