using Torrinix.Messaging;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Weather.WeatherProvider.Requests;

/// <summary>
/// Static class containing extension methods for serializing/deserializing GetWeatherDataNotificationMessage to/from XML format.
/// </summary>
public static class GetWeatherDataNotificationMessageXmlSerializer
{
    /// <summary>
    /// Gets a GetWeatherDataNotificationMessage from an XmlElement.
    /// </summary>
    /// <param name="xmlElement">The XmlElement that will be read.</param>
    /// <param name="defaultPrefix">The default Prefix of the XmlElement and its descendants.</param>
    /// <param name="nsmgr">The XmlNamespaceManager used to look up the Uri namespace associated with the prefix.</param>
    /// <returns>A GetWeatherDataNotificationMessage instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetWeatherDataNotificationMessage GetGetWeatherDataNotificationMessageFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => new GetWeatherDataNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Gets a GetWeatherDataNotificationMessage from an XmlElement for the given property name.
    /// </summary>
    /// <param name="xmlElement">The XmlElement that will be read.</param>
    /// <param name="propertyName">The name of the SOAP element that will be read.</param>
    /// <param name="defaultPrefix">The default Prefix of the XmlElement and its descendants.</param>
    /// <param name="nsmgr">The XmlNamespaceManager used to look up the Uri namespace associated with the prefix.</param>
    /// <returns>A GetWeatherDataNotificationMessage instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetWeatherDataNotificationMessage GetGetWeatherDataNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetWeatherDataNotificationMessageFromElement);

    /// <summary>
    /// Tries to get a GetWeatherDataNotificationMessage from an XmlElement for the given property name.
    /// </summary>
    /// <param name="xmlElement">The XmlElement that will be read.</param>
    /// <param name="propertyName">The name of the SOAP element that will be read.</param>
    /// <param name="defaultPrefix">The default Prefix of the XmlElement and its descendants.</param>
    /// <param name="nsmgr">The XmlNamespaceManager used to look up the Uri namespace associated with the prefix.</param>
    /// <returns>A GetWeatherDataNotificationMessage instance or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetWeatherDataNotificationMessage TryGetGetWeatherDataNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetWeatherDataNotificationMessageFromElement);

    /// <summary>
    /// Gets an array of GetWeatherDataNotificationMessages from an XmlElement for the given property name.
    /// </summary>
    /// <param name="xmlElement">The XmlElement that will be read.</param>
    /// <param name="propertyName">The name of the SOAP element that will be read.</param>
    /// <param name="defaultPrefix">The default Prefix of the XmlElement and its descendants.</param>
    /// <param name="nsmgr">The XmlNamespaceManager used to look up the Uri namespace associated with the prefix.</param>
    /// <returns>An immutable array of GetWeatherDataNotificationMessage instances.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetWeatherDataNotificationMessage> GetGetWeatherDataNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetWeatherDataNotificationMessageFromElement);

    /// <summary>
    /// Tries to get an array of GetWeatherDataNotificationMessage from an XmlElement for the given property name.
    /// </summary>
    /// <param name="xmlElement">The XmlElement that will be read.</param>
    /// <param name="propertyName">The name of the SOAP element that will be read.</param>
    /// <param name="defaultPrefix">The default Prefix of the XmlElement and its descendants.</param>
    /// <param name="nsmgr">The XmlNamespaceManager used to look up the Uri namespace associated with the prefix.</param>
    /// <returns>An immutable array of GetWeatherDataNotificationMessage instances or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetWeatherDataNotificationMessage> TryGetGetWeatherDataNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetWeatherDataNotificationMessageFromElement);
}
