/*
 * Extension methods that read GetNearestStationsRequestMessage values from a JsonElement, whether
 * the element itself, a named property, or an array. Named and array overloads pass the
 * single-element reader to Torrinix.Text.Json helpers, so each item is built by the record's
 * internal JSON constructor. The Try variants have nullable returns.
 */
namespace Torrinix.Actors.Weather.WeatherProvider.Requests;

using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

public static class GetNearestStationsRequestMessageJsonSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static GetNearestStationsRequestMessage GetGetNearestStationsRequestMessage(this JsonElement element)
  {
    return new GetNearestStationsRequestMessage(element);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static GetNearestStationsRequestMessage GetGetNearestStationsRequestMessage(this JsonElement element, String propertyName)
  {
    // The static lambda captures nothing, so one delegate instance can be reused across calls.
    return element.GetObject(propertyName, static j => j.GetGetNearestStationsRequestMessage());
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static GetNearestStationsRequestMessage? TryGetGetNearestStationsRequestMessage(this JsonElement element, String propertyName)
  {
    return element.TryGetObject(propertyName, static j => j.GetGetNearestStationsRequestMessage());
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<GetNearestStationsRequestMessage> GetGetNearestStationsRequestMessageArray(this JsonElement element)
  {
    // This overload treats the element itself as the array and reads every item as a single
    // message.
    return element.GetObjectArray(static j => j.GetGetNearestStationsRequestMessage());
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<GetNearestStationsRequestMessage> GetGetNearestStationsRequestMessageArray(this JsonElement element, String propertyName)
  {
    return element.GetObjectArray(propertyName, static j => j.GetGetNearestStationsRequestMessage());
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<GetNearestStationsRequestMessage>? TryGetGetNearestStationsRequestMessageArray(this JsonElement element, String propertyName)
  {
    return element.TryGetObjectArray(propertyName, static j => j.GetGetNearestStationsRequestMessage());
  }
}
