/*
 * Reads SelmelixWeatherForecastRequestMessage values out of XmlElement trees as extension methods.
 * Each overload settles its prefix and namespace manager first. The single-element overload passes
 * them straight to the internal constructor; the others pass them, with that overload as a
 * delegate, to the shared element helpers. The fallback URN is the same one the message's
 * ToXmlAsync writes its start element in.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// XML read helpers for SelmelixWeatherForecastRequestMessage; null prefix or manager falls back to
/// "ns" bound to the IEEE 2030.5 namespace.
/// </summary>
public static class SelmelixWeatherForecastRequestMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixWeatherForecastRequestMessage GetSelmelixWeatherForecastRequestMessageFromElement
        (this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // Because ?? short-circuits, DefaultNamespaceManager runs only when no manager is passed.
        // The prefix and the manager fall back independently, so pass a manager whenever the
        // prefix is not "ns".
        return
            new SelmelixWeatherForecastRequestMessage(xmlElement, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixWeatherForecastRequestMessage GetSelmelixWeatherForecastRequestMessageFromElement
        (this XmlElement xmlElement, string propertyName, string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null)
    {
        // Inside the constructor the inner "request" child is looked up with the same prefix and
        // manager as the envelope, so both must sit in one namespace.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixWeatherForecastRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixWeatherForecastRequestMessage TryGetSelmelixWeatherForecastRequestMessageFromElement
        (this XmlElement xmlElement, string propertyName, string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixWeatherForecastRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixWeatherForecastRequestMessage> GetSelmelixWeatherForecastRequestMessageArrayFromElement
        (this XmlElement xmlElement, string propertyName, string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null)
    {
        // Unlike the JSON serializer, this class has no array overload without a property name.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixWeatherForecastRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixWeatherForecastRequestMessage>?
        TryGetSelmelixWeatherForecastRequestMessageArrayFromElement
        (this XmlElement xmlElement, string propertyName, string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null)
    {
        // Only this overload declares a nullable list, so callers should check the result before
        // use.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixWeatherForecastRequestMessageFromElement);
    }
}
