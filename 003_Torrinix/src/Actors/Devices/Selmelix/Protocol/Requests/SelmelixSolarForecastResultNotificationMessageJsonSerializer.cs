/*
 * Reads SelmelixSolarForecastResultNotificationMessage values out of System.Text.Json elements.
 * The parameterless overload calls the internal JSON constructor directly. Every other method
 * passes that overload as a delegate to a generic helper from Torrinix.Text.Json, which selects a
 * named property or an array and applies the reader to it. Get methods declare non-nullable
 * results, while the TryGet methods declare nullable ones.
 */
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

public static class SelmelixSolarForecastResultNotificationMessageJsonSerializer
{
    /// <summary>
    /// The element passed in must be the message object itself, not a parent that holds it under
    /// some property name.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixSolarForecastResultNotificationMessage GetSelmelixSolarForecastResultNotificationMessage(this System.Text.Json.JsonElement element)
        => new SelmelixSolarForecastResultNotificationMessage(element);
        
    /// <summary>
    /// GetObject selects the property, and this method supplies the per-object reader.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixSolarForecastResultNotificationMessage GetSelmelixSolarForecastResultNotificationMessage(this System.Text.Json.JsonElement element, string? propertyName)
        => element.GetObject(propertyName, GetSelmelixSolarForecastResultNotificationMessage);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixSolarForecastResultNotificationMessage? TryGetSelmelixSolarForecastResultNotificationMessage(this System.Text.Json.JsonElement element, string? propertyName)
        => element.TryGetObject(propertyName, GetSelmelixSolarForecastResultNotificationMessage);

    /// <summary>
    /// Treats the element itself as the array, and each item goes through the parameterless reader.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixSolarForecastResultNotificationMessage> GetSelmelixSolarForecastResultNotificationMessageArray(this System.Text.Json.JsonElement element)
        => element.GetObjectArray(GetSelmelixSolarForecastResultNotificationMessage);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixSolarForecastResultNotificationMessage> GetSelmelixSolarForecastResultNotificationMessageArray(this System.Text.Json.JsonElement element, string? propertyName)
        => element.GetObjectArray(propertyName, GetSelmelixSolarForecastResultNotificationMessage);

    /// <summary>
    /// Unlike the other named overloads, this one takes a non-nullable propertyName.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixSolarForecastResultNotificationMessage>? TryGetSelmelixSolarForecastResultNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetSelmelixSolarForecastResultNotificationMessage);
}
