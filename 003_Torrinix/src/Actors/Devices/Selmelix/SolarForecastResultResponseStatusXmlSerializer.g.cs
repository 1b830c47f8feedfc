using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;
public static class SolarForecastResultResponseStatusXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarForecastResultResponseStatus GetSolarForecastResultResponseStatusFromElement(this XmlElement element)
        => element.GetStringEnumFromElement<SolarForecastResultResponseStatus>();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarForecastResultResponseStatus GetSolarForecastResultResponseStatusFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumFromElement<SolarForecastResultResponseStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarForecastResultResponseStatus? TryGetSolarForecastResultResponseStatusFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumFromElement<SolarForecastResultResponseStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarForecastResultResponseStatus> GetSolarForecastResultResponseStatusArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumArrayFromElement<SolarForecastResultResponseStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarForecastResultResponseStatus> TryGetSolarForecastResultResponseStatusArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumArrayFromElement<SolarForecastResultResponseStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarForecastResultResponseStatus GetSolarForecastResultResponseStatusFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumFromAttribute<SolarForecastResultResponseStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarForecastResultResponseStatus? TryGetSolarForecastResultResponseStatusFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumFromAttribute<SolarForecastResultResponseStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarForecastResultResponseStatus> GetSolarForecastResultResponseStatusArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumArrayFromAttribute<SolarForecastResultResponseStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarForecastResultResponseStatus> TryGetSolarForecastResultResponseStatusArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumArrayFromAttribute<SolarForecastResultResponseStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
