/*
 * Extension methods that read the PushNotificationPlatform enum from System.Text.Json elements,
 * each passing the call to a generic enum helper from Torrinix.Text.Json. Overloads without a
 * property name read the element itself, and the others read the named property. JSON needs no
 * prefix or namespace manager, unlike the XML readers.
 */
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;
namespace Torrinix.Principals.Users;

public static class PushNotificationPlatformJsonSerializer
{
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static PushNotificationPlatform GetPushNotificationPlatform(this System.Text.Json.JsonElement element)
   {
      return element.GetEnum<PushNotificationPlatform>();
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static PushNotificationPlatform GetPushNotificationPlatform(this System.Text.Json.JsonElement element, string propertyName)
   {
      return element.GetEnum<PushNotificationPlatform>(propertyName);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static PushNotificationPlatform? TryGetPushNotificationPlatform(this System.Text.Json.JsonElement element, string propertyName)
   {
      // The nullable return type is the only signature difference from the Get overload above.
      // TryGetEnum decides what counts as missing.
      return element.TryGetEnum<PushNotificationPlatform>(propertyName);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static System.Collections.Generic.IReadOnlyList<PushNotificationPlatform> GetPushNotificationPlatformArray(this System.Text.Json.JsonElement element)
   {
      // Treats this element itself as the array to read.
      return element.GetEnumArray<PushNotificationPlatform>();
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static System.Collections.Generic.IReadOnlyList<PushNotificationPlatform> GetPushNotificationPlatformArray(this System.Text.Json.JsonElement element, string propertyName)
   {
      return element.GetEnumArray<PushNotificationPlatform>(propertyName);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static System.Collections.Generic.IReadOnlyList<PushNotificationPlatform> TryGetPushNotificationPlatformArray(this System.Text.Json.JsonElement element, string propertyName)
   {
      return element.TryGetEnumArray<PushNotificationPlatform>(propertyName);
   }
}
