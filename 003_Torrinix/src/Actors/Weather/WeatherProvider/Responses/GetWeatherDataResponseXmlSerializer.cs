/*
 * Extension methods that read GetWeatherDataResponse from XML. The element-level overload fills in
 * defaults and calls the internal XML constructor. That constructor passes the prefix and manager
 * on to the "weatherValues" child lookup. The named-property and array overloads give their prefix
 * and manager, null or not, to generic FromElement helpers along with this method group.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Weather.WeatherProvider.Responses;

public static class GetWeatherDataResponseXmlSerializer
{
    /// <summary>
    /// Example: with both optional arguments null, the constructor gets prefix "ns" and a manager
    /// from DefaultNamespaceManager that maps "ns" to urn:ieee:std:2030.5:ns. The child
    /// "weatherValues" is then looked up with that prefix.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetWeatherDataResponse GetGetWeatherDataResponseFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new GetWeatherDataResponse(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// This overload does not substitute "ns" or a default manager itself.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetWeatherDataResponse GetGetWeatherDataResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix, nsmgr: nsmgr, GetGetWeatherDataResponseFromElement);

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetWeatherDataResponse? TryGetGetWeatherDataResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix, nsmgr: nsmgr, GetGetWeatherDataResponseFromElement);

    /// <summary>
    /// The Get and Try array forms share the same converter and differ only in the helper they call
    /// and in their declared nullability.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetWeatherDataResponse> GetGetWeatherDataResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix, nsmgr: nsmgr, GetGetWeatherDataResponseFromElement);

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetWeatherDataResponse>? TryGetGetWeatherDataResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix, nsmgr: nsmgr, GetGetWeatherDataResponseFromElement);
}
