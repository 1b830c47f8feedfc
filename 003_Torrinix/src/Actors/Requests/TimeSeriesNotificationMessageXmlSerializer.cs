/*
 * XmlElement extension methods that produce TimeSeriesNotificationMessage values. Each method
 * first resolves its optional arguments: a null prefix becomes "ns", and a null namespace manager
 * becomes the one from DefaultNamespaceManager on the element it was called on. The parameterless
 * Get hands these to the internal XML constructor. The named, Try and array overloads pass the
 * resolved values, along with that Get as the converter, to the matching Torrinix helper.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using System.Xml;
using System.Xml.Serialization;


namespace Torrinix.Actors.Requests;

public static class TimeSeriesNotificationMessageXmlSerializer
{
    #region Get

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static TimeSeriesNotificationMessage GetTimeSeriesNotificationMessageFromElement
        (this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Example: calling with only an element gives the constructor the prefix "ns" and a
        // manager built from that same element.
        return new (xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager ());
    }

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static TimeSeriesNotificationMessage GetTimeSeriesNotificationMessageFromElement
    (this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The manager default is built from the parent element, not from the child named by
        // propertyName. It is resolved here before the helper runs, so the converter is handed
        // non-null values.
        return xmlElement.GetObjectFromElement (propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager (), GetTimeSeriesNotificationMessageFromElement);
    }

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static TimeSeriesNotificationMessage TryGetTimeSeriesNotificationMessageFromElement
    (this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Resolves defaults the same way as the named Get. A missing child is handled by
        // TryGetObjectFromElement.
        return xmlElement.TryGetObjectFromElement (propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager (), GetTimeSeriesNotificationMessageFromElement);
    }

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TimeSeriesNotificationMessage> GetTimeSeriesNotificationMessageArrayFromElement
    (this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Reads repeated children under propertyName. Each one is converted with the same prefix
        // and manager.
        return xmlElement.GetObjectArrayFromElement (propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager (), GetTimeSeriesNotificationMessageFromElement);
    }

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TimeSeriesNotificationMessage> TryGetTimeSeriesNotificationMessageArrayFromElement
    (this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The Try variant of the array read. Its result for an absent property depends on
        // TryGetObjectArrayFromElement.
        return xmlElement.TryGetObjectArrayFromElement (propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager (), GetTimeSeriesNotificationMessageFromElement);
    }

    #endregion
}
