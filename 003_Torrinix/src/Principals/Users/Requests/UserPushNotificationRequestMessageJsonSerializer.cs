/*
 * Turns JSON elements into UserPushNotificationRequestMessage values as JsonElement extension
 * methods. Only the single-element overload builds a message, through the internal JSON
 * constructor that reads the "request" property. The other overloads pass that overload to generic
 * helpers for a named property, an optional property or an array.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Text.Json;

using Torrinix;
using Torrinix.Text.Json;
using Torrinix.Actors.Requests;
using Torrinix.Principals.Users.Requests;



namespace Torrinix.Principals.Users.Requests;

/// <summary>
/// These public wrappers give code outside the assembly a way to reach the internal JSON
/// constructor.
/// </summary>
public static class UserPushNotificationRequestMessageJsonSerializer
{
   /// <summary>
   /// The element must be the message object itself, holding a "request" member.
   /// </summary>
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static UserPushNotificationRequestMessage GetUserPushNotificationRequestMessage(this JsonElement element) =>
      new UserPushNotificationRequestMessage(element);

   /// <summary>
   /// Looks up propertyName and converts the object found with the overload above.
   /// </summary>
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static UserPushNotificationRequestMessage GetUserPushNotificationRequestMessage(this JsonElement element, string? propertyName) =>
      element.GetObject(propertyName, GetUserPushNotificationRequestMessage);

   /// <summary>
   /// The nullable result lets the Try helper return null instead of a message.
   /// </summary>
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static UserPushNotificationRequestMessage? TryGetUserPushNotificationRequestMessage(this JsonElement element, string? propertyName) =>
      element.TryGetObject(propertyName, GetUserPushNotificationRequestMessage);

   /// <summary>
   /// Treats the element itself as the array and converts each item with the single-element
   /// overload.
   /// </summary>
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static IReadOnlyList<UserPushNotificationRequestMessage>? GetUserPushNotificationRequestMessageArray(this JsonElement element) =>
      element.GetObjectArray(GetUserPushNotificationRequestMessage);

   /// <summary>
   /// Reads the array stored under propertyName.
   /// </summary>
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static IReadOnlyList<UserPushNotificationRequestMessage>? GetUserPushNotificationRequestMessageArray(this JsonElement element, string? propertyName) =>
      element.GetObjectArray(propertyName, GetUserPushNotificationRequestMessage);

   /// <summary>
   /// Try variant of the named-array lookup, with a nullable list result.
   /// </summary>
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static IReadOnlyList<UserPushNotificationRequestMessage>? TryGetUserPushNotificationRequestMessageArray(this JsonElement element, string? propertyName) =>
      element.TryGetObjectArray(propertyName, GetUserPushNotificationRequestMessage);
}
