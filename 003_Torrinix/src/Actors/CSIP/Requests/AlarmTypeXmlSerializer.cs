using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.CSIP.Requests;

/// <summary>
/// AlarmType XML serialization handlers.
/// </summary>
public static class AlarmTypeXmlSerializer
{
    /// <summary>
    /// Type of alarm being reported.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AlarmType GetAlarmTypeFromElement(this XmlElement element)
        => element.GetEnumFromElement<AlarmType>();

    /// <summary>
    /// Type of alarm being reported.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AlarmType GetAlarmTypeFromElement(this XmlElement element, string propertyName, string defaultPrefix,
        XmlNamespaceManager nsmgr)
        => element.GetEnumFromElement<AlarmType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Type of alarm being reported.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AlarmType? TryGetAlarmTypeFromElement(this XmlElement element, string propertyName, string defaultPrefix,
        XmlNamespaceManager nsmgr)
        => element.TryGetEnumFromElement<AlarmType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Type of alarm being reported.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AlarmType> GetAlarmTypeArrayFromElement(this XmlElement element, string propertyName,
        string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetEnumArrayFromElement<AlarmType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Type of alarm being reported.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AlarmType> TryGetAlarmTypeArrayFromElement(this XmlElement element, string propertyName,
        string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetEnumArrayFromElement<AlarmType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Type of alarm being reported.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AlarmType GetAlarmTypeFromAttribute(this XmlElement element, string propertyName, string defaultPrefix,
        XmlNamespaceManager nsmgr)
        => element.GetEnumFromAttribute<AlarmType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Type of alarm being reported.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AlarmType? TryGetAlarmTypeFromAttribute(this XmlElement element, string propertyName, string defaultPrefix,
        XmlNamespaceManager nsmgr)
        => element.TryGetEnumFromAttribute<AlarmType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Type of alarm being reported.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AlarmType> GetAlarmTypeArrayFromAttribute(this XmlElement element, string propertyName,
        string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetEnumArrayFromAttribute<AlarmType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Type of alarm being reported.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AlarmType> TryGetAlarmTypeArrayFromAttribute(this XmlElement element, string propertyName,
        string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetEnumArrayFromAttribute<AlarmType>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
