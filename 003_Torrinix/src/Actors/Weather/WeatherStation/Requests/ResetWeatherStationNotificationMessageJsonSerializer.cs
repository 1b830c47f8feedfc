/*
 * Reads ResetWeatherStationNotificationMessage values from a JSON object, from a named property,
 * or from an array, either at the top level or under a property. Every overload leads to the first
 * one, which calls the message's JSON constructor. The other overloads pass that first overload to
 * GetObject, GetObjectArray or their Try forms as the converter for each item.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Collections.Generic;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Weather.WeatherStation.Requests;

public static class ResetWeatherStationNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetWeatherStationNotificationMessage GetResetWeatherStationNotificationMessage(this JsonElement element)
    {
        return new ResetWeatherStationNotificationMessage(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetWeatherStationNotificationMessage GetResetWeatherStationNotificationMessage(this JsonElement element, string propertyName)
    {
        // propertyName selects what GetObject reads. The overload without a name turns the
        // selected element into a message.
        return element.GetObject(propertyName, GetResetWeatherStationNotificationMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetWeatherStationNotificationMessage? TryGetResetWeatherStationNotificationMessage(this JsonElement element, string propertyName)
    {
        // Calls TryGetObject rather than GetObject and declares a nullable result, unlike the Get
        // form.
        return element.TryGetObject(propertyName, GetResetWeatherStationNotificationMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetWeatherStationNotificationMessage> GetResetWeatherStationNotificationMessageArray(this JsonElement element)
    {
        // Works on the element itself, with no property lookup, and converts each item through the
        // first overload.
        return element.GetObjectArray(GetResetWeatherStationNotificationMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetWeatherStationNotificationMessage> GetResetWeatherStationNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetResetWeatherStationNotificationMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetWeatherStationNotificationMessage> TryGetResetWeatherStationNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetResetWeatherStationNotificationMessage);
    }
}
