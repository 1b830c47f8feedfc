/*
 * XmlElement extension methods that produce TimeSeriesRequestMessage values. Before doing anything
 * else, every overload replaces a null prefix with "ns" and a null namespace manager with
 * DefaultNamespaceManager of the element it received. The parameterless Get passes these to the
 * message's XML constructor. The other overloads give the resolved values, plus that Get as the
 * converter, to GetObjectFromElement, TryGetObjectFromElement or the array helpers.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using System.Xml;
using System.Xml.Serialization;


namespace Torrinix.Actors.Requests;

public static class TimeSeriesRequestMessageXmlSerializer
{
    #region Get

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static TimeSeriesRequestMessage GetTimeSeriesRequestMessageFromElement
        (this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Example: with no optional arguments, the message is parsed with prefix "ns" and a
        // manager taken from this element.
        return new (xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager ());
    }

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static TimeSeriesRequestMessage GetTimeSeriesRequestMessageFromElement
    (this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The default manager comes from the parent element, not from the child named by
        // propertyName. Because it is resolved before the call, the helper is never given a null
        // prefix or manager.
        return xmlElement.GetObjectFromElement (propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager (), GetTimeSeriesRequestMessageFromElement);
    }

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static TimeSeriesRequestMessage TryGetTimeSeriesRequestMessageFromElement
    (this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Defaults are resolved the same way here. TryGetObjectFromElement decides what a missing
        // child produces.
        return xmlElement.TryGetObjectFromElement (propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager (), GetTimeSeriesRequestMessageFromElement);
    }

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TimeSeriesRequestMessage> GetTimeSeriesRequestMessageArrayFromElement
    (this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Collects the repeated children under propertyName and converts each with the shared
        // prefix and manager.
        return xmlElement.GetObjectArrayFromElement (propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager (), GetTimeSeriesRequestMessageFromElement);
    }

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TimeSeriesRequestMessage> TryGetTimeSeriesRequestMessageArrayFromElement
    (this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The Try array form. Its result for an absent property is left to
        // TryGetObjectArrayFromElement.
        return xmlElement.TryGetObjectArrayFromElement (propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager (), GetTimeSeriesRequestMessageFromElement);
    }

    #endregion
}
