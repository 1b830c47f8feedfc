/*
 * Extension methods that turn a JsonElement into GetNearestStationsResponse objects or lists of
 * them. The overload taking only an element calls the record's JsonElement constructor directly.
 * Every other overload passes this type's element reader as the factory to a JsonElementExtensions
 * helper, and that helper decides how a named property or an array is located and read.
 * GetNearestStationsResponseMessage uses TryGetGetNearestStationsResponse to read its "result"
 * property.
 */
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Weather.WeatherProvider.Responses;

public static class GetNearestStationsResponseJsonSerializer
{
    /// <summary>
    /// Every method here is a one-line wrapper marked for aggressive inlining, a hint that lets the
    /// JIT fold it into its callers.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetNearestStationsResponse GetGetNearestStationsResponse(this System.Text.Json.JsonElement element)
      => new global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetNearestStationsResponse(element);
    /// <summary>
    /// Reads the object under propertyName through GetObject, with this type's own element reader
    /// handed over as the factory that builds it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetNearestStationsResponse GetGetNearestStationsResponse(this System.Text.Json.JsonElement element, System.String propertyName)
      => Torrinix.Text.Json.JsonElementExtensions.GetObject<global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetNearestStationsResponse>(element, propertyName, GetGetNearestStationsResponse);
    /// <summary>
    /// Same as the method above but goes through TryGetObject, so what comes back for an absent
    /// property is decided by that helper.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetNearestStationsResponse TryGetGetNearestStationsResponse(this System.Text.Json.JsonElement element, System.String propertyName)
      => Torrinix.Text.Json.JsonElementExtensions.TryGetObject<global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetNearestStationsResponse>(element, propertyName, GetGetNearestStationsResponse);
    /// <summary>
    /// No property name is passed, so GetObjectArray reads the given element itself as the array,
    /// and the factory builds each item.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetNearestStationsResponse> GetGetNearestStationsResponseArray(this System.Text.Json.JsonElement element)
      => Torrinix.Text.Json.JsonElementExtensions.GetObjectArray<global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetNearestStationsResponse>(element, GetGetNearestStationsResponse);
    /// <summary>
    /// Finds the array under propertyName first, then builds each entry with the same factory.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetNearestStationsResponse> GetGetNearestStationsResponseArray(this System.Text.Json.JsonElement element, System.String propertyName)
      => Torrinix.Text.Json.JsonElementExtensions.GetObjectArray<global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetNearestStationsResponse>(element, propertyName, GetGetNearestStationsResponse);
    /// <summary>
    /// Differs from the method above only in calling TryGetObjectArray.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetNearestStationsResponse> TryGetGetNearestStationsResponseArray(this System.Text.Json.JsonElement element, System.String propertyName)
      => Torrinix.Text.Json.JsonElementExtensions.TryGetObjectArray<global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetNearestStationsResponse>(element, propertyName, GetGetNearestStationsResponse);
}
