/*
 * Extension methods that turn a JsonElement, a named property, or an array into
 * GetWeatherDataResponse objects. The single-argument overload calls the internal JSON
 * constructor, which reads "weatherValues". Every other overload passes that overload as a
 * non-capturing static lambda to a Torrinix.Text.Json helper.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Weather.WeatherProvider.Responses;

public static class GetWeatherDataResponseJsonSerializer
{
    /// <summary>
    /// This is the base conversion that every other method here relies on.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetWeatherDataResponse GetGetWeatherDataResponse(this JsonElement element)
        => new GetWeatherDataResponse(element);

    /// <summary>
    /// This overload and the Try form below differ only in the helper they call and in whether the
    /// declared result is nullable.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetWeatherDataResponse GetGetWeatherDataResponse(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, static item => item.GetGetWeatherDataResponse());

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetWeatherDataResponse? TryGetGetWeatherDataResponse(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, static item => item.GetGetWeatherDataResponse());

    /// <summary>
    /// The receiver is treated as the array itself; the next overload takes the array from a named
    /// property.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetWeatherDataResponse> GetGetWeatherDataResponseArray(this JsonElement element) =>
        element.GetObjectArray(static item => item.GetGetWeatherDataResponse());

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetWeatherDataResponse> GetGetWeatherDataResponseArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, static item => item.GetGetWeatherDataResponse());

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetWeatherDataResponse>? TryGetGetWeatherDataResponseArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, static item => item.GetGetWeatherDataResponse());
}
