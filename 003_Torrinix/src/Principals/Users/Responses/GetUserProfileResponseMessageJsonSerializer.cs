/*
 * Extension methods that turn System.Text.Json elements into GetUserProfileResponseMessage
 * instances through the message's internal JSON constructor. The single-element reader is also
 * passed as a method group to the generic GetObject, TryGetObject, GetObjectArray and
 * TryGetObjectArray helpers. Those helpers use it as the reader for the named property or array
 * items.
 */
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;
namespace Torrinix.Principals.Users.Responses;


public static class GetUserProfileResponseMessageJsonSerializer
{

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static GetUserProfileResponseMessage GetGetUserProfileResponseMessage(this System.Text.Json.JsonElement element)
   {
      // Treats this element itself as the message. The constructor then reads the "result"
      // property inside it.
      return new GetUserProfileResponseMessage(element);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static GetUserProfileResponseMessage GetGetUserProfileResponseMessage(this System.Text.Json.JsonElement element, string propertyName)
   {
      // Passes the one-argument overload above as the reader, so a named property is parsed the
      // same way as a bare element.
      return element.GetObject(propertyName, GetGetUserProfileResponseMessage);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static GetUserProfileResponseMessage? TryGetGetUserProfileResponseMessage(this System.Text.Json.JsonElement element, string propertyName)
   {
      return element.TryGetObject(propertyName, GetGetUserProfileResponseMessage);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static System.Collections.Generic.IReadOnlyList<GetUserProfileResponseMessage> GetGetUserProfileResponseMessageArray(this System.Text.Json.JsonElement element)
   {
      return element.GetObjectArray(GetGetUserProfileResponseMessage);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static System.Collections.Generic.IReadOnlyList<GetUserProfileResponseMessage> GetGetUserProfileResponseMessageArray(this System.Text.Json.JsonElement element, string propertyName)
   {
      return element.GetObjectArray(propertyName, GetGetUserProfileResponseMessage);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static System.Collections.Generic.IReadOnlyList<GetUserProfileResponseMessage> TryGetGetUserProfileResponseMessageArray(this System.Text.Json.JsonElement element, string propertyName)
   {
      return element.TryGetObjectArray(propertyName, GetGetUserProfileResponseMessage);
   }
}
