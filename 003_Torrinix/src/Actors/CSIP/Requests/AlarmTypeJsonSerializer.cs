using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

using Torrinix.Text.Json;

namespace Torrinix.Actors.CSIP.Requests;

/// <summary>
/// AlarmType handlers.
/// </summary>
public static class AlarmTypeJsonSerializer
{
    /// <summary>
    /// Type of alarm being reported.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AlarmType GetAlarmType(this JsonElement element)
        => element.GetEnum<AlarmType>();

    /// <summary>
    /// Type of alarm being reported.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AlarmType GetAlarmType(this JsonElement element, string propertyName)
        => element.GetEnum<AlarmType>(propertyName);

    /// <summary>
    /// Type of alarm being reported.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AlarmType? TryGetAlarmType(this JsonElement element, string propertyName)
        => element.TryGetEnum<AlarmType>(propertyName);

    /// <summary>
    /// Type of alarm being reported.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AlarmType> GetAlarmTypeArray(this JsonElement element)
        => element.GetEnumArray<AlarmType>();

    /// <summary>
    /// Type of alarm being reported.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AlarmType> GetAlarmTypeArray(this JsonElement element, string propertyName)
        => element.GetEnumArray<AlarmType>(propertyName);

    /// <summary>
    /// Type of alarm being reported.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AlarmType> TryGetAlarmTypeArray(this JsonElement element, string propertyName)
        => element.TryGetEnumArray<AlarmType>(propertyName);
}
