using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Weather.WeatherProvider.Requests;

/// <summary>
/// Static class containing extension methods for serializing/deserializing GetWeatherDataNotificationMessage to/from JSON format.
/// </summary>
public static class GetWeatherDataNotificationMessageJsonSerializer
{
    /// <summary>
    /// Gets a GetWeatherDataNotificationMessage from a JsonElement.
    /// </summary>
    /// <param name="element">The JsonElement that will be read.</param>
    /// <returns>A GetWeatherDataNotificationMessage instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetWeatherDataNotificationMessage GetGetWeatherDataNotificationMessage(this JsonElement element) => new GetWeatherDataNotificationMessage(element);

    /// <summary>
    /// Gets a GetWeatherDataNotificationMessage from a JsonElement for the given property name.
    /// </summary>
    /// <param name="element">The JsonElement that will be read.</param>
    /// <param name="propertyName">The name of the property that will be read.</param>
    /// <returns>A GetWeatherDataNotificationMessage instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetWeatherDataNotificationMessage GetGetWeatherDataNotificationMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetGetWeatherDataNotificationMessage);

    /// <summary>
    /// Tries to get a GetWeatherDataNotificationMessage from a JsonElement for the given property name.
    /// </summary>
    /// <param name="element">The JsonElement that will be read.</param>
    /// <param name="propertyName">The name of the property that will be read.</param>
    /// <returns>A GetWeatherDataNotificationMessage instance or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetWeatherDataNotificationMessage TryGetGetWeatherDataNotificationMessage(this JsonElement element, string propertyName) => element.TryGetObject<GetWeatherDataNotificationMessage>(propertyName, GetGetWeatherDataNotificationMessage);

    /// <summary>
    /// Gets an array of GetWeatherDataNotificationMessages from a JsonElement.
    /// </summary>
    /// <param name="element">The JsonElement that will be read.</param>
    /// <returns>An immutable array of GetWeatherDataNotificationMessage instances.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetWeatherDataNotificationMessage> GetGetWeatherDataNotificationMessageArray(this JsonElement element) => element.GetObjectArray(GetGetWeatherDataNotificationMessage);

    /// <summary>
    /// Gets an array of GetWeatherDataNotificationMessages from a JsonElement for the given property name.
    /// </summary>
    /// <param name="element">The JsonElement that will be read.</param>
    /// <param name="propertyName">The name of the property that will be read.</param>
    /// <returns>An immutable array of GetWeatherDataNotificationMessage instances.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetWeatherDataNotificationMessage> GetGetWeatherDataNotificationMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetGetWeatherDataNotificationMessage);

    /// <summary>
    /// Tries to get an array of GetWeatherDataNotificationMessage from a JsonElement for the given property name.
    /// </summary>
    /// <param name="element">The JsonElement that will be read.</param>
    /// <param name="propertyName">The name of the property that will be read.</param>
    /// <returns>An immutable array of GetWeatherDataNotificationMessage instances or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetWeatherDataNotificationMessage> TryGetGetWeatherDataNotificationMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray<GetWeatherDataNotificationMessage>(propertyName, GetGetWeatherDataNotificationMessage);
}
