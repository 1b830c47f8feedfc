/*
 * JsonElement extension methods that produce TimeSeriesRequestMessage values. Only the
 * single-element Get calls the message's JSON constructor. The named, Try and array overloads pass
 * it as a delegate to the Torrinix.Text.Json helpers, which find the property or iterate the
 * array. Parsing rules therefore stay in the message type.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using System.Text.Json;

using Torrinix.Text.Json;

namespace Torrinix.Actors.Requests;

public static class TimeSeriesRequestMessageJsonSerializer
{
    #region Get

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static TimeSeriesRequestMessage GetTimeSeriesRequestMessage (this JsonElement element)
    {
        return new TimeSeriesRequestMessage (element);
    }

    /// <summary>
    /// The element is the parent, and the child under propertyName is what gets converted.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static TimeSeriesRequestMessage GetTimeSeriesRequestMessage (this JsonElement element, string propertyName)
    {
        return element.GetObject (propertyName, GetTimeSeriesRequestMessage);
    }

    /// <summary>
    /// Goes through TryGetObject. That helper decides the result when the property is missing.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static TimeSeriesRequestMessage TryGetTimeSeriesRequestMessage (this JsonElement element, string propertyName)
    {
        return element.TryGetObject (propertyName, GetTimeSeriesRequestMessage);
    }

    /// <summary>
    /// The element must itself be the array. Each entry goes through the single-element Get.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TimeSeriesRequestMessage> GetTimeSeriesRequestMessageArray (this JsonElement element)
    {
        return element.GetObjectArray (GetTimeSeriesRequestMessage);
    }

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TimeSeriesRequestMessage> GetTimeSeriesRequestMessageArray (this JsonElement element, string propertyName)
    {
        return element.GetObjectArray (propertyName, GetTimeSeriesRequestMessage);
    }

    /// <summary>
    /// The Try form of the named array read, and its missing-property result comes from
    /// TryGetObjectArray.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TimeSeriesRequestMessage> TryGetTimeSeriesRequestMessageArray (this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray (propertyName, GetTimeSeriesRequestMessage);
    }

    #endregion
}
