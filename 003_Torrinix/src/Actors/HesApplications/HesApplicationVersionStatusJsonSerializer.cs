/*
 * Extension methods that read HesApplicationVersionStatus enum values stored as strings in JSON,
 * singly or as lists. Every method forwards to the generic string-enum helpers with the enum as
 * the type argument, so these wrappers hold no parsing logic of their own.
 */
using System.Buffers;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications;

public static class HesApplicationVersionStatusJsonSerializer
{
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static HesApplicationVersionStatus GetHesApplicationVersionStatus(this JsonElement element)
   {
      // Reads the element itself as the string, while the overload below first looks the value up
      // under propertyName.
      return element.GetStringEnum<HesApplicationVersionStatus>();
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static HesApplicationVersionStatus GetHesApplicationVersionStatus(this JsonElement element, string propertyName)
   {
      return element.GetStringEnum<HesApplicationVersionStatus>(propertyName);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static HesApplicationVersionStatus? TryGetHesApplicationVersionStatus(this JsonElement element, string propertyName)
   {
      // Returns HesApplicationVersionStatus?, so callers test HasValue before using the result.
      return element.TryGetStringEnum<HesApplicationVersionStatus>(propertyName);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static IReadOnlyList<HesApplicationVersionStatus> GetHesApplicationVersionStatusArray(this JsonElement element)
   {
      return element.GetStringEnumArray<HesApplicationVersionStatus>();
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static IReadOnlyList<HesApplicationVersionStatus> GetHesApplicationVersionStatusArray(this JsonElement element, string propertyName)
   {
      return element.GetStringEnumArray<HesApplicationVersionStatus>(propertyName);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static IReadOnlyList<HesApplicationVersionStatus> TryGetHesApplicationVersionStatusArray(this JsonElement element, string propertyName)
   {
      // Unlike the scalar TryGet above, this list result is declared non-nullable.
      return element.TryGetStringEnumArray<HesApplicationVersionStatus>(propertyName);
   }
}
