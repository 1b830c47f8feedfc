/*
 * Extension methods that read Utility values, single or as arrays, required or optional, from a
 * JsonElement by handing GetUtility to the generic GetObject family of readers. That callback,
 * like GetUtilityController, throws a JsonException quoting the element's "pk" value instead of
 * building an instance.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Utilities
{
  public static class UtilityJsonSerializer
  {
    /// <summary>
    /// The message reads the "pk" property, so the text shows which discriminator value was seen.
    /// </summary>
    public static Utility GetUtility(this JsonElement element)
    => throw new JsonException($"Invalid virtual discriminator: '{element.GetString("pk")}'.");

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Utility GetUtility(
      this JsonElement element,
      string propertyName
    )
    => element.GetObject(
      propertyName,
      static (json) => json.GetUtility());

    /// <summary>
    /// Differs from GetUtility(propertyName) only in using TryGetObject, whose result is nullable.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Utility? TryGetUtility(
      this JsonElement element,
      string propertyName
    )
    => element.TryGetObject(
      propertyName,
      static (json) => json.GetUtility());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Utility> GetUtilityArray(
      this JsonElement element
    )
    => element.GetObjectArray<Utility>(
      static (json) => json.GetUtility());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Utility> GetUtilityArray(
      this JsonElement element,
      string propertyName
    )
    => element.GetObjectArray<Utility>(
      propertyName,
      static (json) => json.GetUtility());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Utility>? TryGetUtilityArray(
      this JsonElement element,
      string propertyName
    )
    => element.TryGetObjectArray<Utility>(
      propertyName,
      static (json) => json.GetUtility());

    internal static UtilityController GetUtilityController(this JsonElement element)
    => throw new JsonException($"Invalid virtual discriminator: '{element.GetString("pk")}'.");
  }
}
