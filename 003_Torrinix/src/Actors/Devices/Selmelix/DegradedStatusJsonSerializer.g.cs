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

public static class DegradedStatusJsonSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static DegradedStatus GetDegradedStatus(this JsonElement element)
    => element.GetStringEnum<DegradedStatus>();

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static DegradedStatus GetDegradedStatus(this JsonElement element, string propertyName)
    => element.GetStringEnum<DegradedStatus>(propertyName);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static DegradedStatus? TryGetDegradedStatus(this JsonElement element, string propertyName)
    => element.TryGetStringEnum<DegradedStatus>(propertyName);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<DegradedStatus> GetDegradedStatusArray(this JsonElement element)
    => element.GetStringEnumArray<DegradedStatus>();

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<DegradedStatus> GetDegradedStatusArray(this JsonElement element, string propertyName)
    => element.GetStringEnumArray<DegradedStatus>(propertyName);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<DegradedStatus> TryGetDegradedStatusArray(this JsonElement element, string propertyName)
    => element.TryGetStringEnumArray<DegradedStatus>(propertyName);
}
