using System.Collections.Generic;
using System.Collections.Immutable;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

public static class SelmelixEventAvailabilityScheduleJsonSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static SelmelixEventAvailabilitySchedule GetSelmelixEventAvailabilitySchedule(this JsonElement element)
    => new(element);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static SelmelixEventAvailabilitySchedule GetSelmelixEventAvailabilitySchedule(this JsonElement element, string propertyName)
    => element.GetObject(propertyName, GetSelmelixEventAvailabilitySchedule);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static SelmelixEventAvailabilitySchedule? TryGetSelmelixEventAvailabilitySchedule(this JsonElement element, string propertyName)
    => element.TryGetObject(propertyName, GetSelmelixEventAvailabilitySchedule);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<SelmelixEventAvailabilitySchedule> GetSelmelixEventAvailabilityScheduleArray(this JsonElement element)
    => element.GetObjectArray(GetSelmelixEventAvailabilitySchedule);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<SelmelixEventAvailabilitySchedule> GetSelmelixEventAvailabilityScheduleArray(this JsonElement element, string propertyName)
    => element.GetObjectArray(propertyName, GetSelmelixEventAvailabilitySchedule);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<SelmelixEventAvailabilitySchedule> TryGetSelmelixEventAvailabilityScheduleArray(this JsonElement element, string propertyName)
    => element.TryGetObjectArray(propertyName, GetSelmelixEventAvailabilitySchedule);
}
