using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Weather.WeatherProvider.Requests;

/// <summary>
/// Static class containing extension methods for serializing/deserializing GetWeatherDataRequestMessage to/from JSON format.
/// </summary>
public static class GetWeatherDataRequestMessageJsonSerializer
{
    /// <summary>
    /// Gets a GetWeatherDataRequestMessage from a JsonElement.
    /// </summary>
    /// <param name="element">The JsonElement that will be read.</param>
    /// <returns>A GetWeatherDataRequestMessage instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetWeatherDataRequestMessage GetGetWeatherDataRequestMessage(this JsonElement element) => new GetWeatherDataRequestMessage(element);

    /// <summary>
    /// Gets a GetWeatherDataRequestMessage from a JsonElement for the given property name.
    /// </summary>
    /// <param name="element">The JsonElement that will be read.</param>
    /// <param name="propertyName">The name of the property that will be read.</param>
    /// <returns>A GetWeatherDataRequestMessage instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetWeatherDataRequestMessage GetGetWeatherDataRequestMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetGetWeatherDataRequestMessage);

    /// <summary>
    /// Tries to get a GetWeatherDataRequestMessage from a JsonElement for the given property name.
    /// </summary>
    /// <param name="element">The JsonElement that will be read.</param>
    /// <param name="propertyName">The name of the property that will be read.</param>
    /// <returns>A GetWeatherDataRequestMessage instance or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetWeatherDataRequestMessage TryGetGetWeatherDataRequestMessage(this JsonElement element, string propertyName) => element.TryGetObject<GetWeatherDataRequestMessage>(propertyName, GetGetWeatherDataRequestMessage);

    /// <summary>
    /// Gets an array of GetWeatherDataRequestMessages from a JsonElement.
    /// </summary>
    /// <param name="element">The JsonElement that will be read.</param>
    /// <returns>An immutable array of GetWeatherDataRequestMessage instances.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetWeatherDataRequestMessage> GetGetWeatherDataRequestMessageArray(this JsonElement element) => element.GetObjectArray(GetGetWeatherDataRequestMessage);

    /// <summary>
    /// Gets an array of GetWeatherDataRequestMessages from a JsonElement for the given property name.
    /// </summary>
    /// <param name="element">The JsonElement that will be read.</param>
    /// <param name="propertyName">The name of the property that will be read.</param>
    /// <returns>An immutable array of GetWeatherDataRequestMessage instances.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetWeatherDataRequestMessage> GetGetWeatherDataRequestMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetGetWeatherDataRequestMessage);

    /// <summary>
    /// Tries to get an array of GetWeatherDataRequestMessage from a JsonElement for the given property name.
    /// </summary>
    /// <param name="element">The JsonElement that will be read.</param>
    /// <param name="propertyName">The name of the property that will be read.</param>
    /// <returns>An immutable array of GetWeatherDataRequestMessage instances or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetWeatherDataRequestMessage> TryGetGetWeatherDataRequestMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray<GetWeatherDataRequestMessage>(propertyName, GetGetWeatherDataRequestMessage);
}
