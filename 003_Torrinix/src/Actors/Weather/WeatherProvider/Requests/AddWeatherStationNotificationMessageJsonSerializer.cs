/*
 * Extension methods that read AddWeatherStationNotificationMessage values from a JsonElement,
 * whether the element itself, a named property, or an array. Each overload that takes a property
 * name passes the single-element reader to a Torrinix.Text.Json helper, so all parsing ends in the
 * record's internal JSON constructor. The Try variants return nullable results.
 */
namespace Torrinix.Actors.Weather.WeatherProvider.Requests;

using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

public static class AddWeatherStationNotificationMessageJsonSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddWeatherStationNotificationMessage GetAddWeatherStationNotificationMessage(this JsonElement element)
  {
    return new AddWeatherStationNotificationMessage(element);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddWeatherStationNotificationMessage GetAddWeatherStationNotificationMessage(this JsonElement element, String propertyName)
  {
    // The lambda is static, so it cannot capture state and no closure is allocated per call; the
    // helper applies it to the property's value.
    return element.GetObject(propertyName, static j => j.GetAddWeatherStationNotificationMessage());
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddWeatherStationNotificationMessage? TryGetAddWeatherStationNotificationMessage(this JsonElement element, String propertyName)
  {
    return element.TryGetObject(propertyName, static j => j.GetAddWeatherStationNotificationMessage());
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddWeatherStationNotificationMessage> GetAddWeatherStationNotificationMessageArray(this JsonElement element)
  {
    // Each array item goes through the same single-element reader, so all items are parsed the
    // same way as a lone object.
    return element.GetObjectArray(static j => j.GetAddWeatherStationNotificationMessage());
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddWeatherStationNotificationMessage> GetAddWeatherStationNotificationMessageArray(this JsonElement element, String propertyName)
  {
    return element.GetObjectArray(propertyName, static j => j.GetAddWeatherStationNotificationMessage());
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddWeatherStationNotificationMessage>? TryGetAddWeatherStationNotificationMessageArray(this JsonElement element, String propertyName)
  {
    return element.TryGetObjectArray(propertyName, static j => j.GetAddWeatherStationNotificationMessage());
  }
}
