/*
 * Extension methods that read ActiveControlTelemetry values from System.Text.Json elements: from
 * the element itself, from a named property, or as a list from an array element or a named array
 * property. Every path ends in the internal JsonElement constructor. The single-element overload
 * calls it directly, and the others pass it as the converter to generic helpers, with the Try
 * variants using the TryGet helpers.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Controls;

public static class ActiveControlTelemetryJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ActiveControlTelemetry GetActiveControlTelemetry(this JsonElement element)
    {
        return new ActiveControlTelemetry(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ActiveControlTelemetry GetActiveControlTelemetry(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetActiveControlTelemetry);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ActiveControlTelemetry TryGetActiveControlTelemetry(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetActiveControlTelemetry);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ActiveControlTelemetry> GetActiveControlTelemetryArray(this JsonElement element)
    {
        // This overload treats the element itself as the array, while the next takes the array
        // from the named property.
        return element.GetObjectArray(GetActiveControlTelemetry);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ActiveControlTelemetry> GetActiveControlTelemetryArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetActiveControlTelemetry);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ActiveControlTelemetry> TryGetActiveControlTelemetryArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetActiveControlTelemetry);
    }
}
