/*
 * Provides the JSON and XML read paths for ForecastUpdateNotificationNotificationMessage as
 * extension methods. JSON readers end in the type's JsonElement constructor, either on the element
 * itself or as the factory passed to the GetObject and TryGetObject helpers. XML readers fill in
 * the prefix "ns" and a namespace manager mapping it to the 2030.5 namespace when the caller
 * passes null, then construct from the element or hand that constructor to the element lookup
 * helpers.
 */
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Text.Json;
using Graph;

/// <summary>
/// JsonElement extensions; each overload ends in the message's JsonElement constructor.
/// </summary>
public static class ForecastUpdateNotificationNotificationMessageJsonSerializer
{
    /// <summary>
    /// Treats the element itself as the serialized notification.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ForecastUpdateNotificationNotificationMessage GetForecastUpdateNotificationNotificationMessage(this JsonElement element)
        => new(element);

    /// <summary>
    /// Delegates to GetObject with the property name and the single-element overload as the reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ForecastUpdateNotificationNotificationMessage GetForecastUpdateNotificationNotificationMessage(
        this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetForecastUpdateNotificationNotificationMessage);

    /// <summary>
    /// Same as the previous overload but routed through TryGetObject.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ForecastUpdateNotificationNotificationMessage TryGetForecastUpdateNotificationNotificationMessage(
        this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetForecastUpdateNotificationNotificationMessage);

    /// <summary>
    /// Reads the element itself as an array, each item built by the single-element overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ForecastUpdateNotificationNotificationMessage> GetForecastUpdateNotificationNotificationMessageArray(this JsonElement element)
        => element.GetObjectArray(GetForecastUpdateNotificationNotificationMessage);

    /// <summary>
    /// Reads the array held under propertyName via GetObjectArray.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ForecastUpdateNotificationNotificationMessage> GetForecastUpdateNotificationNotificationMessageArray(
        this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetForecastUpdateNotificationNotificationMessage);

    /// <summary>
    /// Array variant routed through TryGetObjectArray.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ForecastUpdateNotificationNotificationMessage> TryGetForecastUpdateNotificationNotificationMessageArray(
        this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetForecastUpdateNotificationNotificationMessage);
}

/// <summary>
/// XmlElement extensions; a null prefix becomes "ns" and a null manager becomes one mapping "ns" to
/// the 2030.5 namespace.
/// </summary>
public static class ForecastUpdateNotificationNotificationMessageXmlSerializer
{
    /// <summary>
    /// Example: calling with only the element passes "ns" and a fresh default manager to the
    /// constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ForecastUpdateNotificationNotificationMessage GetForecastUpdateNotificationNotificationMessageFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
        => new(xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Resolves the defaults once, then lets GetObjectFromElement locate the named child and build
    /// it with the overload above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ForecastUpdateNotificationNotificationMessage GetForecastUpdateNotificationNotificationMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetForecastUpdateNotificationNotificationMessageFromElement);

    /// <summary>
    /// Same as the previous overload but routed through TryGetObjectFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ForecastUpdateNotificationNotificationMessage TryGetForecastUpdateNotificationNotificationMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetForecastUpdateNotificationNotificationMessageFromElement);

    /// <summary>
    /// Reads the elements under propertyName as a list, each built by the single-element overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ForecastUpdateNotificationNotificationMessage> GetForecastUpdateNotificationNotificationMessageArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement
       .GetObjectArrayFromElement(propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetForecastUpdateNotificationNotificationMessageFromElement);


    /// <summary>
    /// List variant routed through TryGetObjectArrayFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ForecastUpdateNotificationNotificationMessage> TryGetForecastUpdateNotificationNotificationMessageArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetForecastUpdateNotificationNotificationMessageFromElement);
}
