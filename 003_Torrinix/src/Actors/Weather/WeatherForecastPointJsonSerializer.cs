/*
 * Extension methods on JsonElement that build WeatherForecastPoint values, singly or as read-only
 * lists, all through the record's internal JsonElement constructor. The one-argument overload
 * calls that constructor directly; the others pass GetWeatherForecastPoint as a method group to
 * GetObject, TryGetObject, GetObjectArray or TryGetObjectArray along with an optional property
 * name. Get and TryGet variants differ only in which helper they call.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;

using Torrinix.Text.Json;

namespace Torrinix.Actors.Weather;

public static class WeatherForecastPointJsonSerializer
{
    /// <summary>
    /// Public wrapper that lets code outside the assembly reach the internal JSON constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static WeatherForecastPoint GetWeatherForecastPoint(this JsonElement element)
    {
        return new WeatherForecastPoint(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static WeatherForecastPoint GetWeatherForecastPoint(this JsonElement element, string propertyName)
    {
        // The method group is the element reader that GetObject applies to whatever it selects by
        // propertyName.
        return element.GetObject(propertyName, GetWeatherForecastPoint);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static WeatherForecastPoint TryGetWeatherForecastPoint(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetWeatherForecastPoint);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<WeatherForecastPoint> GetWeatherForecastPointArray(this JsonElement element)
    {
        // Without a property name, the array helper works on this element itself.
        return element.GetObjectArray(GetWeatherForecastPoint);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<WeatherForecastPoint> GetWeatherForecastPointArray(this JsonElement element,
        string propertyName)
    {
        return element.GetObjectArray(propertyName, GetWeatherForecastPoint);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<WeatherForecastPoint> TryGetWeatherForecastPointArray(this JsonElement element,
        string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetWeatherForecastPoint);
    }
}
