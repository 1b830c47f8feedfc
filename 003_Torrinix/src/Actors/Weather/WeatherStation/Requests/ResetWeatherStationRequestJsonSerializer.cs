/*
 * Builds ResetWeatherStationRequest objects from JsonElement input, singly, from a named property,
 * or as a list. The Try forms return nullable results. The named and list forms pass
 * GetResetWeatherStationRequest as the per-item factory to the Torrinix.Text.Json helpers, which
 * handle property lookup and iteration.
 */
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Weather.WeatherStation.Requests;

public static class ResetWeatherStationRequestJsonSerializer
{
    /// <summary>
    /// The request's constructor does all parsing; this overload only exposes it as an extension
    /// method.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetWeatherStationRequest GetResetWeatherStationRequest(this JsonElement element)
        => new ResetWeatherStationRequest(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetWeatherStationRequest GetResetWeatherStationRequest(this JsonElement element, string propertyName)
        => element.GetObject<ResetWeatherStationRequest>(propertyName, GetResetWeatherStationRequest);

    /// <summary>
    /// The nullable return type lets the helper report an absent request.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetWeatherStationRequest? TryGetResetWeatherStationRequest(this JsonElement element, string propertyName)
        => element.TryGetObject<ResetWeatherStationRequest>(propertyName, GetResetWeatherStationRequest);

    /// <summary>
    /// Without a property name the element itself is read as the array, one request per item.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetWeatherStationRequest> GetResetWeatherStationRequestArray(this JsonElement element)
        => element.GetObjectArray<ResetWeatherStationRequest>(GetResetWeatherStationRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetWeatherStationRequest> GetResetWeatherStationRequestArray(this JsonElement element, string propertyName)
        => element.GetObjectArray<ResetWeatherStationRequest>(propertyName, GetResetWeatherStationRequest);

    /// <summary>
    /// Nullable list form, leaving the helper able to report an absent property.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetWeatherStationRequest>? TryGetResetWeatherStationRequestArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray<ResetWeatherStationRequest>(propertyName, GetResetWeatherStationRequest);
}
