/*
 * Extension methods on XmlElement that build GetNearestStationsResponse objects or lists of them.
 * Every overload fills in missing arguments the same way: a null defaultPrefix becomes "ns", and a
 * null nsmgr is replaced by a manager from DefaultNamespaceManager that binds "ns" to
 * urn:ieee:std:2030.5:ns. The element-only overload then calls the record's XmlElement
 * constructor, and the others hand that overload as the factory to the matching
 * XmlElementExtensions helper. GetNearestStationsResponseMessage reads its "result" child through
 * TryGetGetNearestStationsResponseFromElement.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Torrinix.Actors.Weather.WeatherProvider.Responses;

public static class GetNearestStationsResponseXmlSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
#pragma warning disable CS1591
    public static global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetNearestStationsResponse GetGetNearestStationsResponseFromElement(this global::System.Xml.XmlElement xmlElement, global::System.String defaultPrefix = null!, System.Xml.XmlNamespaceManager nsmgr = null!)
      => new global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetNearestStationsResponse(xmlElement, defaultPrefix ?? "ns", nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));
    /// <summary>
    /// ?? replaces only null, so any non-null prefix, even an empty one, passes through unchanged.
    /// DefaultNamespaceManager runs only when nsmgr is null, so a caller that supplies a manager
    /// avoids building one per call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetNearestStationsResponse GetGetNearestStationsResponseFromElement(this global::System.Xml.XmlElement xmlElement, global::System.String propertyName, global::System.String defaultPrefix = null!, System.Xml.XmlNamespaceManager nsmgr = null!)
      => global::System.Xml.Serialization.XmlElementExtensions.GetObjectFromElement<global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetNearestStationsResponse>(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetGetNearestStationsResponseFromElement);
    /// <summary>
    /// Reads the child named propertyName through TryGetObjectFromElement, which decides what
    /// happens when that child is missing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetNearestStationsResponse TryGetGetNearestStationsResponseFromElement(this global::System.Xml.XmlElement xmlElement, global::System.String propertyName, global::System.String defaultPrefix = null!, System.Xml.XmlNamespaceManager nsmgr = null!)
      => global::System.Xml.Serialization.XmlElementExtensions.TryGetObjectFromElement<global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetNearestStationsResponse>(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetGetNearestStationsResponseFromElement);
    /// <summary>
    /// Returns a list built by GetObjectArrayFromElement, with each entry created by the
    /// element-only overload using the same resolved prefix and manager.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetNearestStationsResponse> GetGetNearestStationsResponseArrayFromElement(this global::System.Xml.XmlElement xmlElement, global::System.String propertyName, global::System.String defaultPrefix = null!, System.Xml.XmlNamespaceManager nsmgr = null!)
      => global::System.Xml.Serialization.XmlElementExtensions.GetObjectArrayFromElement<global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetNearestStationsResponse>(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetGetNearestStationsResponseFromElement);
    /// <summary>
    /// Try variant of the list reader, calling TryGetObjectArrayFromElement.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetNearestStationsResponse> TryGetGetNearestStationsResponseArrayFromElement(this global::System.Xml.XmlElement xmlElement, global::System.String propertyName, global::System.String defaultPrefix = null!, System.Xml.XmlNamespaceManager nsmgr = null!)
      => global::System.Xml.Serialization.XmlElementExtensions.TryGetObjectArrayFromElement<global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetNearestStationsResponse>(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetGetNearestStationsResponseFromElement);
}
