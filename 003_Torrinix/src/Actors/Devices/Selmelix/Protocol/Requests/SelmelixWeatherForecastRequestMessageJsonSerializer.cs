/*
 * Reads SelmelixWeatherForecastRequestMessage values out of JsonElement trees as extension
 * methods. The single-element overload is the only one that builds an instance. The property, try
 * and array overloads hand it as a delegate to the Torrinix.Text.Json helpers, which locate the
 * value.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// JSON read helpers for SelmelixWeatherForecastRequestMessage; every overload ends in the constructor
/// that takes a JsonElement.
/// </summary>
public static class SelmelixWeatherForecastRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixWeatherForecastRequestMessage GetSelmelixWeatherForecastRequestMessage(this JsonElement element)
    {
        // The internal constructor first reads the inner request from the "request" property, then
        // hands the whole element to the base.
        return new SelmelixWeatherForecastRequestMessage(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixWeatherForecastRequestMessage GetSelmelixWeatherForecastRequestMessage
        (this JsonElement element, string propertyName)
    {
        // Uses the single-element overload as the converter, so property reads and whole-element
        // reads build messages the same way.
        return element.GetObject(propertyName, GetSelmelixWeatherForecastRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixWeatherForecastRequestMessage TryGetSelmelixWeatherForecastRequestMessage
        (this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetSelmelixWeatherForecastRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixWeatherForecastRequestMessage> GetSelmelixWeatherForecastRequestMessageArray
        (this JsonElement element)
    {
        // Reads the element itself as the array, with no property lookup; the converter is the
        // same one the property overloads use.
        return element.GetObjectArray(GetSelmelixWeatherForecastRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixWeatherForecastRequestMessage> GetSelmelixWeatherForecastRequestMessageArray
        (this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetSelmelixWeatherForecastRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixWeatherForecastRequestMessage>? TryGetSelmelixWeatherForecastRequestMessageArray
        (this JsonElement element, string propertyName)
    {
        // Only this overload declares a nullable list, so callers should test the result before
        // use.
        return element.TryGetObjectArray(propertyName, GetSelmelixWeatherForecastRequestMessage);
    }
}
