using Torrinix.Messaging;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Weather.WeatherProvider.Requests;

/// <summary>
/// Static class containing extension methods for serializing/deserializing GetWeatherDataRequestMessage to/from XML format.
/// </summary>
public static class GetWeatherDataRequestMessageXmlSerializer
{
    /// <summary>
    /// Gets a GetWeatherDataRequestMessage from an XmlElement.
    /// </summary>
    /// <param name="xmlElement">The XmlElement that will be read.</param>
    /// <param name="defaultPrefix">The default Prefix of the XmlElement and its descendants.</param>
    /// <param name="nsmgr">The XmlNamespaceManager used to look up the Uri namespace associated with the prefix.</param>
    /// <returns>A GetWeatherDataRequestMessage instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetWeatherDataRequestMessage GetGetWeatherDataRequestMessageFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => new GetWeatherDataRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Gets a GetWeatherDataRequestMessage from an XmlElement for the given property name.
    /// </summary>
    /// <param name="xmlElement">The XmlElement that will be read.</param>
    /// <param name="propertyName">The name of the SOAP element that will be read.</param>
    /// <param name="defaultPrefix">The default Prefix of the XmlElement and its descendants.</param>
    /// <param name="nsmgr">The XmlNamespaceManager used to look up the Uri namespace associated with the prefix.</param>
    /// <returns>A GetWeatherDataRequestMessage instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetWeatherDataRequestMessage GetGetWeatherDataRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetWeatherDataRequestMessageFromElement);

    /// <summary>
    /// Tries to get a GetWeatherDataRequestMessage from an XmlElement for the given property name.
    /// </summary>
    /// <param name="xmlElement">The XmlElement that will be read.</param>
    /// <param name="propertyName">The name of the SOAP element that will be read.</param>
    /// <param name="defaultPrefix">The default Prefix of the XmlElement and its descendants.</param>
    /// <param name="nsmgr">The XmlNamespaceManager used to look up the Uri namespace associated with the prefix.</param>
    /// <returns>A GetWeatherDataRequestMessage instance or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetWeatherDataRequestMessage TryGetGetWeatherDataRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetWeatherDataRequestMessageFromElement);

    /// <summary>
    /// Gets an array of GetWeatherDataRequestMessages from an XmlElement for the given property name.
    /// </summary>
    /// <param name="xmlElement">The XmlElement that will be read.</param>
    /// <param name="propertyName">The name of the SOAP element that will be read.</param>
    /// <param name="defaultPrefix">The default Prefix of the XmlElement and its descendants.</param>
    /// <param name="nsmgr">The XmlNamespaceManager used to look up the Uri namespace associated with the prefix.</param>
    /// <returns>An immutable array of GetWeatherDataRequestMessage instances.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetWeatherDataRequestMessage> GetGetWeatherDataRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetWeatherDataRequestMessageFromElement);

    /// <summary>
    /// Tries to get an array of GetWeatherDataRequestMessage from an XmlElement for the given property name.
    /// </summary>
    /// <param name="xmlElement">The XmlElement that will be read.</param>
    /// <param name="propertyName">The name of the SOAP element that will be read.</param>
    /// <param name="defaultPrefix">The default Prefix of the XmlElement and its descendants.</param>
    /// <param name="nsmgr">The XmlNamespaceManager used to look up the Uri namespace associated with the prefix.</param>
    /// <returns>An immutable array of GetWeatherDataRequestMessage instances or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetWeatherDataRequestMessage> TryGetGetWeatherDataRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetWeatherDataRequestMessageFromElement);
}
