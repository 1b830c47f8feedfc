/*
 * Extension methods that read GetWeatherDataResponseMessage objects, singly or as lists, from an
 * XmlElement. Each overload resolves its optional arguments before anything else: a null
 * defaultPrefix becomes "ns", and a null nsmgr becomes DefaultNamespaceManager(xmlElement, "ns",
 * "urn:ieee:std:2030.5:ns"). The element-only overload passes the resolved values to
 * GetWeatherDataResponseMessage's XmlElement constructor. The other overloads pass that overload
 * as the factory to XmlElementExtensions helpers: Get methods use GetObjectFromElement or
 * GetObjectArrayFromElement, and TryGet methods use their Try counterparts.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Torrinix.Actors.Weather.WeatherProvider.Responses;

public static class GetWeatherDataResponseMessageXmlSerializer
{
    /// <summary>
    /// CS1591 is disabled from here to the end of the file. The null! defaults let both optional
    /// parameters default to null without nullable warnings, so the ?? fallbacks below decide their
    /// values.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
#pragma warning disable CS1591
    public static global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetWeatherDataResponseMessage GetGetWeatherDataResponseMessageFromElement(this global::System.Xml.XmlElement xmlElement, global::System.String defaultPrefix = null!, System.Xml.XmlNamespaceManager nsmgr = null!)
      => new global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetWeatherDataResponseMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));
    /// <summary>
    /// Example: called with propertyName only, the prefix becomes "ns" and a new manager is built
    /// from xmlElement. Passing an existing manager skips that step, since ?? evaluates its right
    /// side only for null.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetWeatherDataResponseMessage GetGetWeatherDataResponseMessageFromElement(this global::System.Xml.XmlElement xmlElement, global::System.String propertyName, global::System.String defaultPrefix = null!, System.Xml.XmlNamespaceManager nsmgr = null!)
      => global::System.Xml.Serialization.XmlElementExtensions.GetObjectFromElement<global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetWeatherDataResponseMessage>(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetGetWeatherDataResponseMessageFromElement);
    /// <summary>
    /// Single-object Try reader through TryGetObjectFromElement; that helper decides how a missing
    /// child is handled.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetWeatherDataResponseMessage TryGetGetWeatherDataResponseMessageFromElement(this global::System.Xml.XmlElement xmlElement, global::System.String propertyName, global::System.String defaultPrefix = null!, System.Xml.XmlNamespaceManager nsmgr = null!)
      => global::System.Xml.Serialization.XmlElementExtensions.TryGetObjectFromElement<global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetWeatherDataResponseMessage>(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetGetWeatherDataResponseMessageFromElement);
    /// <summary>
    /// Builds a list through GetObjectArrayFromElement, with every item made by the element-only
    /// overload using the same prefix and manager.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetWeatherDataResponseMessage> GetGetWeatherDataResponseMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, global::System.String propertyName, global::System.String defaultPrefix = null!, System.Xml.XmlNamespaceManager nsmgr = null!)
      => global::System.Xml.Serialization.XmlElementExtensions.GetObjectArrayFromElement<global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetWeatherDataResponseMessage>(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetGetWeatherDataResponseMessageFromElement);
    /// <summary>
    /// Try form of the list reader, through TryGetObjectArrayFromElement.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetWeatherDataResponseMessage> TryGetGetWeatherDataResponseMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, global::System.String propertyName, global::System.String defaultPrefix = null!, System.Xml.XmlNamespaceManager nsmgr = null!)
      => global::System.Xml.Serialization.XmlElementExtensions.TryGetObjectArrayFromElement<global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetWeatherDataResponseMessage>(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetGetWeatherDataResponseMessageFromElement);
}
