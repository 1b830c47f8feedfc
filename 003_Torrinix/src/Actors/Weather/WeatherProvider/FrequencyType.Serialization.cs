using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Weather.WeatherProvider;

/// <summary>
///     This XML Schema simple type specifies possible sampling frequencies or periods over which
///     weather information is recorded or averaged. The facet values representing these values are hour,
///     day, week, month, quarter, halfyear, year. While the facets of this type are quantifiably consistent,
///     their absolute durations are contextual and pertain to the associated uom.
/// </summary>
public static class FrequencyJsonSerializer
{
    /// <summary>
    ///     This XML Schema simple type specifies possible sampling frequencies or periods over which weather information is
    ///     recorded or averaged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Frequency GetFrequency(this JsonElement element) =>
        element.GetStringEnum<Frequency>();

    /// <summary>
    ///     This XML Schema simple type specifies possible sampling frequencies or periods over which weather information is
    ///     recorded or averaged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Frequency GetFrequency(this JsonElement element, string propertyName) =>
        element.GetStringEnum<Frequency>(propertyName);

    /// <summary>
    ///     This XML Schema simple type specifies possible sampling frequencies or periods over which weather information is
    ///     recorded or averaged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Frequency? TryGetFrequency(this JsonElement element, string propertyName) =>
        element.TryGetStringEnum<Frequency>(propertyName);

    /// <summary>
    ///     This XML Schema simple type specifies possible sampling frequencies or periods over which weather information is
    ///     recorded or averaged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Frequency> GetFrequencyArray(this JsonElement element) =>
        element.GetStringEnumArray<Frequency>();

    /// <summary>
    ///     This XML Schema simple type specifies possible sampling frequencies or periods over which weather information is
    ///     recorded or averaged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Frequency> GetFrequencyArray(this JsonElement element, string propertyName) =>
        element.GetStringEnumArray<Frequency>(propertyName);

    /// <summary>
    ///     This XML Schema simple type specifies possible sampling frequencies or periods over which weather information is
    ///     recorded or averaged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Frequency> TryGetFrequencyArray(this JsonElement element, string propertyName) =>
        element.TryGetStringEnumArray<Frequency>(propertyName);
}

/// <summary>
///     This XML Schema simple type specifies possible sampling frequencies or periods over which
///     weather information is recorded or averaged. The facet values representing these values are hour,
///     day, week, month, quarter, halfyear, year. While the facets of this type are quantifiably consistent,
///     their absolute durations are contextual and pertain to the associated uom.
/// </summary>
public static class FrequencyXmlSerializer
{
    /// <summary>
    ///     This XML Schema simple type specifies possible sampling frequencies or periods over which weather information is
    ///     recorded or averaged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Frequency GetFrequencyFromElement(this XmlElement element) =>
        element.GetStringEnumFromElement<Frequency>();

    /// <summary>
    ///     This XML Schema simple type specifies possible sampling frequencies or periods over which weather information is
    ///     recorded or averaged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Frequency GetFrequencyFromElement(this XmlElement element, string propertyName, string? defaultPrefix,
        XmlNamespaceManager nsmgr) =>
        element.GetStringEnumFromElement<Frequency>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    ///     This XML Schema simple type specifies possible sampling frequencies or periods over which weather information is
    ///     recorded or averaged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Frequency? TryGetFrequencyFromElement(this XmlElement element, string propertyName,
        string? defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.TryGetStringEnumFromElement<Frequency>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    ///     This XML Schema simple type specifies possible sampling frequencies or periods over which weather information is
    ///     recorded or averaged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Frequency> GetFrequencyArrayFromElement(this XmlElement element, string propertyName,
        string? defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.GetStringEnumArrayFromElement<Frequency>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    ///     This XML Schema simple type specifies possible sampling frequencies or periods over which weather information is
    ///     recorded or averaged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Frequency> TryGetFrequencyArrayFromElement(this XmlElement element, string propertyName,
        string? defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.TryGetStringEnumArrayFromElement<Frequency>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    ///     This XML Schema simple type specifies possible sampling frequencies or periods over which weather information is
    ///     recorded or averaged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Frequency GetFrequencyFromAttribute(this XmlElement element, string propertyName,
        string? defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.GetStringEnumFromAttribute<Frequency>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    ///     This XML Schema simple type specifies possible sampling frequencies or periods over which weather information is
    ///     recorded or averaged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Frequency? TryGetFrequencyFromAttribute(this XmlElement element, string propertyName,
        string? defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.TryGetStringEnumFromAttribute<Frequency>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    ///     This XML Schema simple type specifies possible sampling frequencies or periods over which weather information is
    ///     recorded or averaged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Frequency> GetFrequencyArrayFromAttribute(this XmlElement element, string propertyName,
        string? defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.GetStringEnumArrayFromAttribute<Frequency>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    ///     This XML Schema simple type specifies possible sampling frequencies or periods over which weather information is
    ///     recorded or averaged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Frequency> TryGetFrequencyArrayFromAttribute(this XmlElement element,
        string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.TryGetStringEnumArrayFromAttribute<Frequency>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
