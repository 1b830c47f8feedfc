/*
 * Extension methods that build WeatherProvider objects from XML, either from the element itself or
 * from a named property that the generic XmlSerializationExtensions helpers look up. Every entry
 * point fills in the same defaults: the prefix "ns" and, when no manager is passed, one from
 * DefaultNamespaceManager that binds "ns" to urn:ieee:std:2030.5:ns. The property-based methods
 * pass GetWeatherProviderFromElement back to those helpers as the converter, so single, optional
 * and list reads construct objects the same way.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Weather.WeatherStation.Edges;

public static class WeatherProviderXmlSerializer
{
    /// <summary>
    /// Constructs the WeatherProvider directly from this element. A caller-supplied defaultPrefix
    /// does not change the fallback manager, which still binds only "ns", so a different prefix
    /// needs a matching nsmgr.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static WeatherProvider GetWeatherProviderFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => new WeatherProvider(
            xmlElement, 
            defaultPrefix ?? "ns", 
            nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns")
        );

    /// <summary>
    /// Delegates the lookup of propertyName to GetObjectFromElement and converts the element it
    /// finds with GetWeatherProviderFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static WeatherProvider GetWeatherProviderFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
       => xmlElement.GetObjectFromElement(propertyName,
           defaultPrefix ?? "ns",
           nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
           GetWeatherProviderFromElement);

    /// <summary>
    /// Same lookup as the required form, but the nullable return type lets TryGetObjectFromElement
    /// report an absent property as null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static WeatherProvider? TryGetWeatherProviderFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
       => xmlElement.TryGetObjectFromElement(propertyName,
           defaultPrefix ?? "ns",
           nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
           GetWeatherProviderFromElement);

    /// <summary>
    /// Reads a list of providers under propertyName, converting each item with the same element
    /// converter.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<WeatherProvider> GetWeatherProviderArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
       => xmlElement.GetObjectArrayFromElement(propertyName,
           defaultPrefix ?? "ns",
           nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
           GetWeatherProviderFromElement);

    /// <summary>
    /// Optional list form: the result may be null rather than a list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<WeatherProvider>? TryGetWeatherProviderArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
       => xmlElement.TryGetObjectArrayFromElement(propertyName,
           defaultPrefix ?? "ns",
           nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
           GetWeatherProviderFromElement);
}
