using System.Buffers;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Text.Encodings.Web;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Extension methods that turn a JsonElement into HesAppCompensation values, singly or as lists.
/// Every method builds each item through the element-only overload, which calls the internal JSON
/// constructor, so key names and parsing stay in one place. The named-property versions hand that
/// overload to the shared GetObject, TryGetObject and array helpers.
/// </summary>
public static class HesAppCompensationJsonSerializer
{
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static HesAppCompensation GetHesAppCompensation(this JsonElement element)
   {
      return new HesAppCompensation(element);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static HesAppCompensation GetHesAppCompensation(this JsonElement element, string propertyName)
   {
      return element.GetObject(propertyName, GetHesAppCompensation);
   }

   /// <summary>
   /// Unlike GetHesAppCompensation, the result is declared nullable, so callers check it before
   /// use.
   /// </summary>
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static HesAppCompensation? TryGetHesAppCompensation(this JsonElement element, string propertyName)
   {
      return element.TryGetObject(propertyName, GetHesAppCompensation);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static IReadOnlyList<HesAppCompensation> GetHesAppCompensationArray(this JsonElement element)
   {
      return element.GetObjectArray(GetHesAppCompensation);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static IReadOnlyList<HesAppCompensation> GetHesAppCompensationArray(this JsonElement element, string propertyName)
   {
      return element.GetObjectArray(propertyName, GetHesAppCompensation);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static IReadOnlyList<HesAppCompensation>? TryGetHesAppCompensationArray(this JsonElement element, string propertyName)
   {
      // Declared nullable, unlike the two Get array overloads above.
      return element.TryGetObjectArray(propertyName, GetHesAppCompensation);
   }
}
