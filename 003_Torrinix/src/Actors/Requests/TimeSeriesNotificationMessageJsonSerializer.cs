/*
 * JsonElement extension methods that produce TimeSeriesNotificationMessage values.
 * GetTimeSeriesNotificationMessage with no property name is the only place that calls the internal
 * JSON constructor. The named, Try and array overloads pass it as a method group to GetObject,
 * TryGetObject, GetObjectArray or TryGetObjectArray. Those helpers locate the property or
 * enumerate the items before converting each one.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using System.Text.Json;

using Torrinix.Text.Json;

namespace Torrinix.Actors.Requests;

public static class TimeSeriesNotificationMessageJsonSerializer
{
    #region Get

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static TimeSeriesNotificationMessage GetTimeSeriesNotificationMessage (this JsonElement element)
    {
        return new TimeSeriesNotificationMessage (element);
    }

    /// <summary>
    /// Converts the child under propertyName, not the element passed in.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static TimeSeriesNotificationMessage GetTimeSeriesNotificationMessage (this JsonElement element, string propertyName)
    {
        return element.GetObject (propertyName, GetTimeSeriesNotificationMessage);
    }

    /// <summary>
    /// Uses TryGetObject, so the handling of an absent property is the helper's, not this method's.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static TimeSeriesNotificationMessage TryGetTimeSeriesNotificationMessage (this JsonElement element, string propertyName)
    {
        return element.TryGetObject (propertyName, GetTimeSeriesNotificationMessage);
    }

    /// <summary>
    /// Treats the element itself as the array and maps each item with the single-element Get.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TimeSeriesNotificationMessage> GetTimeSeriesNotificationMessageArray (this JsonElement element)
    {
        return element.GetObjectArray (GetTimeSeriesNotificationMessage);
    }

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TimeSeriesNotificationMessage> GetTimeSeriesNotificationMessageArray (this JsonElement element, string propertyName)
    {
        return element.GetObjectArray (propertyName, GetTimeSeriesNotificationMessage);
    }

    /// <summary>
    /// The Try counterpart of the named array read. What it returns for a missing property comes
    /// from TryGetObjectArray.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TimeSeriesNotificationMessage> TryGetTimeSeriesNotificationMessageArray (this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray (propertyName, GetTimeSeriesNotificationMessage);
    }

    #endregion
}
