/*
 * Extension methods that read GetWeatherDataResponseMessage objects, singly or as lists, from a
 * JsonElement. The overload taking only an element calls GetWeatherDataResponseMessage's
 * JsonElement constructor. Each other overload gives that overload to a JsonElementExtensions
 * helper as the factory: GetObject and GetObjectArray serve the Get methods, and TryGetObject and
 * TryGetObjectArray serve the TryGet ones. The layout matches the GetNearestStationsResponse JSON
 * helpers and differs only in the type built.
 */
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Weather.WeatherProvider.Responses;

public static class GetWeatherDataResponseMessageJsonSerializer
{
    /// <summary>
    /// Aggressive inlining is only a hint; each wrapper adds a single call on top of the
    /// constructor or helper.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetWeatherDataResponseMessage GetGetWeatherDataResponseMessage(this System.Text.Json.JsonElement element)
      => new global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetWeatherDataResponseMessage(element);
    /// <summary>
    /// Looks up propertyName on element through GetObject and builds the message from the value
    /// found there.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetWeatherDataResponseMessage GetGetWeatherDataResponseMessage(this System.Text.Json.JsonElement element, System.String propertyName)
      => Torrinix.Text.Json.JsonElementExtensions.GetObject<global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetWeatherDataResponseMessage>(element, propertyName, GetGetWeatherDataResponseMessage);
    /// <summary>
    /// Goes through TryGetObject instead, so any different result for an absent property comes from
    /// that helper.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetWeatherDataResponseMessage TryGetGetWeatherDataResponseMessage(this System.Text.Json.JsonElement element, System.String propertyName)
      => Torrinix.Text.Json.JsonElementExtensions.TryGetObject<global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetWeatherDataResponseMessage>(element, propertyName, GetGetWeatherDataResponseMessage);
    /// <summary>
    /// With no property name, GetObjectArray reads the element itself as the array whose items
    /// become messages.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetWeatherDataResponseMessage> GetGetWeatherDataResponseMessageArray(this System.Text.Json.JsonElement element)
      => Torrinix.Text.Json.JsonElementExtensions.GetObjectArray<global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetWeatherDataResponseMessage>(element, GetGetWeatherDataResponseMessage);
    /// <summary>
    /// Reads the array found under propertyName, building each item with the element-only overload.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetWeatherDataResponseMessage> GetGetWeatherDataResponseMessageArray(this System.Text.Json.JsonElement element, System.String propertyName)
      => Torrinix.Text.Json.JsonElementExtensions.GetObjectArray<global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetWeatherDataResponseMessage>(element, propertyName, GetGetWeatherDataResponseMessage);
    /// <summary>
    /// Try form of the named-array reader, through TryGetObjectArray.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetWeatherDataResponseMessage> TryGetGetWeatherDataResponseMessageArray(this System.Text.Json.JsonElement element, System.String propertyName)
      => Torrinix.Text.Json.JsonElementExtensions.TryGetObjectArray<global::Torrinix.Actors.Weather.WeatherProvider.Responses.GetWeatherDataResponseMessage>(element, propertyName, GetGetWeatherDataResponseMessage);
}
