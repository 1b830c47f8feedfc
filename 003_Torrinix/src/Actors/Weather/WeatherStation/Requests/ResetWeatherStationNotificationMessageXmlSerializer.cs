/*
 * Reads ResetWeatherStationNotificationMessage values from XML: from an XmlElement directly, from
 * a named child, or as a list. Callers may leave out the prefix and the namespace manager. Each
 * overload then uses the prefix "ns" and a manager that DefaultNamespaceManager builds for "ns"
 * and the IEEE 2030.5 namespace URI. The first overload constructs the message. The others pass it
 * to the element helpers as the converter.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Torrinix.Actors.Weather.WeatherStation.Requests;

public static class ResetWeatherStationNotificationMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetWeatherStationNotificationMessage GetResetWeatherStationNotificationMessageFromElement(
        this XmlElement xmlElement,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
    {
        // Example: with no arguments, the constructor gets "ns" and a manager from
        // DefaultNamespaceManager. If the caller passes an nsmgr, the ?? keeps it, and
        // DefaultNamespaceManager is not called.
        return new ResetWeatherStationNotificationMessage(
            xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetWeatherStationNotificationMessage GetResetWeatherStationNotificationMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
    {
        // The defaults are resolved here, before the helper is called. The first overload is
        // passed as the method that turns an element into a message.
        return xmlElement.GetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetResetWeatherStationNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetWeatherStationNotificationMessage TryGetResetWeatherStationNotificationMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
    {
        // Takes the same arguments as the Get form but calls TryGetObjectFromElement.
        return xmlElement.TryGetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetResetWeatherStationNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetWeatherStationNotificationMessage> GetResetWeatherStationNotificationMessageArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
    {
        // propertyName selects what the helper reads, and each item goes through the first
        // overload. The result is returned as a read-only list.
        return xmlElement.GetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetResetWeatherStationNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetWeatherStationNotificationMessage> TryGetResetWeatherStationNotificationMessageArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
    {
        // This is the list form of the Try reader. The prefix and manager defaults are resolved
        // the same way as in the other overloads.
        return xmlElement.TryGetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetResetWeatherStationNotificationMessageFromElement);
    }
}
