/*
 * Builds ResetWeatherStationRequest objects from XmlElement input, either from the element itself,
 * from a named property, or as a list. The Try forms return nullable results. When the caller
 * passes no prefix or namespace manager, each method uses "ns" and a manager from
 * DefaultNamespaceManager that binds "ns" to urn:ieee:std:2030.5:ns. The named and list forms pass
 * the single-element reader to shared helpers as their factory.
 */
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Xml;

namespace Torrinix.Actors.Weather.WeatherStation.Requests;

public static class ResetWeatherStationRequestXmlSerializer
{
    /// <summary>
    /// The defaults are resolved here, so the request's XML constructor always receives a prefix
    /// and a manager from this path.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetWeatherStationRequest GetResetWeatherStationRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new ResetWeatherStationRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// A caller's own manager without a prefix is still paired with "ns", so that manager must bind
    /// "ns".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetWeatherStationRequest GetResetWeatherStationRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement<ResetWeatherStationRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetResetWeatherStationRequestFromElement);

    /// <summary>
    /// Nullable counterpart of the method above, with the same defaults and factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetWeatherStationRequest? TryGetResetWeatherStationRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement<ResetWeatherStationRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetResetWeatherStationRequestFromElement);

    /// <summary>
    /// Each item goes through the single-element reader with the prefix and manager resolved here.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetWeatherStationRequest> GetResetWeatherStationRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement<ResetWeatherStationRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetResetWeatherStationRequestFromElement);

    /// <summary>
    /// Nullable list counterpart of the array reader above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetWeatherStationRequest>? TryGetResetWeatherStationRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement<ResetWeatherStationRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetResetWeatherStationRequestFromElement);
}
