/*
 * Turns JSON and XML elements into GetNearestStationsNotificationMessage instances, either singly,
 * by property name, or as lists. Each whole-element method calls the message constructor directly.
 * Every other method passes that method as the converter to the shared object and array helpers,
 * which decide how a property is located. The Try methods return null-annotated results where the
 * plain ones do not, and the XML methods default the prefix to "ns" and bind it through
 * DefaultNamespaceManager with the namespace URI.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Weather.WeatherProvider.Requests;

public static class GetNearestStationsNotificationMessageJsonSerializer
{
    /// <summary>
    /// Whole-element conversion: the element itself must hold the message. This method is the
    /// converter that every other JSON method below reuses.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetNearestStationsNotificationMessage GetGetNearestStationsNotificationMessage(this JsonElement element) =>
        new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetNearestStationsNotificationMessage GetGetNearestStationsNotificationMessage(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetGetNearestStationsNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetNearestStationsNotificationMessage? TryGetGetNearestStationsNotificationMessage(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetGetNearestStationsNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetNearestStationsNotificationMessage> GetGetNearestStationsNotificationMessageArray(this JsonElement element) =>
        element.GetObjectArray(GetGetNearestStationsNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetNearestStationsNotificationMessage> GetGetNearestStationsNotificationMessageArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetGetNearestStationsNotificationMessage);

    /// <summary>
    /// Same lookup as the array overload above, but its return type allows null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetNearestStationsNotificationMessage>? TryGetGetNearestStationsNotificationMessageArray(
        this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetGetNearestStationsNotificationMessage);
}
public static class GetNearestStationsNotificationMessageXmlSerializer
{
    /// <summary>
    /// The other XML methods pass this method along as their converter. With no arguments given,
    /// the prefix is "ns" and the manager comes from DefaultNamespaceManager bound to "ns" and the
    /// namespace URI. A caller who passes a manager but no prefix still gets "ns".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetNearestStationsNotificationMessage GetGetNearestStationsNotificationMessageFromElement(this XmlElement xmlElement,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default) =>
        new(xmlElement, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    
    /// <summary>
    /// Looks up propertyName under the element through the shared helper, using the resolved prefix
    /// and manager, and converts the match with the whole-element overload above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetNearestStationsNotificationMessage GetGetNearestStationsNotificationMessageFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ??  xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetGetNearestStationsNotificationMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetNearestStationsNotificationMessage? TryGetGetNearestStationsNotificationMessageFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ??  xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetGetNearestStationsNotificationMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetNearestStationsNotificationMessage> GetGetNearestStationsNotificationMessageArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default) =>
        xmlElement.GetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ??  xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetGetNearestStationsNotificationMessageFromElement);

    /// <summary>
    /// Nullable-returning list form of the array reader above; its defaults are resolved the same
    /// way.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetNearestStationsNotificationMessage>? TryGetGetNearestStationsNotificationMessageArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ??  xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetGetNearestStationsNotificationMessageFromElement);
}
