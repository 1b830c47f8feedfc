/*
 * Extension readers that build UserPushNotificationUnregisterRequest records from JSON. Only the
 * no-name overload calls the internal JsonElement constructor; the named, Try and array overloads
 * hand that overload to the generic object and array helpers of Torrinix.Text.Json as a lambda,
 * leaving the choice of which JSON value to read to those helpers. Nothing is cached, and each
 * method is one inlined call.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;

using Torrinix.Text.Json;

namespace Torrinix.Principals.Users
{
	public static class UserPushNotificationUnregisterRequestJsonSerializer
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static UserPushNotificationUnregisterRequest GetUserPushNotificationUnregisterRequest(this System.Text.Json.JsonElement element)
		{
			// Builds the record straight from the given element, so that element must be the
			// object holding installationId, not its parent.
			return new UserPushNotificationUnregisterRequest(element);	
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static UserPushNotificationUnregisterRequest GetUserPushNotificationUnregisterRequest(this System.Text.Json.JsonElement element, string propertyName)
		{
			// The lambda's element is the value GetObject passes in; it shadows the outer
			// parameter of the same name.
			return element.GetObject<UserPushNotificationUnregisterRequest>(propertyName, element => element.GetUserPushNotificationUnregisterRequest());	
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static UserPushNotificationUnregisterRequest TryGetUserPushNotificationUnregisterRequest(this System.Text.Json.JsonElement element, string propertyName)
		{
			// Same factory as the Get form; only the helper differs.
			return element.TryGetObject<UserPushNotificationUnregisterRequest>(propertyName, element => element.GetUserPushNotificationUnregisterRequest());	
		}



		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<UserPushNotificationUnregisterRequest> GetUserPushNotificationUnregisterRequestArray(this System.Text.Json.JsonElement element)
		{
			// With no property name, the outer element itself is given to GetObjectArray along
			// with the per-item factory.
			return element.GetObjectArray<UserPushNotificationUnregisterRequest>(element => element.GetUserPushNotificationUnregisterRequest());
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<UserPushNotificationUnregisterRequest> GetUserPushNotificationUnregisterRequestArray(this System.Text.Json.JsonElement element, string propertyName)
		{
			return element.GetObjectArray<UserPushNotificationUnregisterRequest>(propertyName, element => element.GetUserPushNotificationUnregisterRequest());
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<UserPushNotificationUnregisterRequest> TryGetUserPushNotificationUnregisterRequestArray(this System.Text.Json.JsonElement element, string propertyName)
		{
			// Try form of the named array reader, sharing its factory.
			return element.TryGetObjectArray<UserPushNotificationUnregisterRequest>(propertyName, element => element.GetUserPushNotificationUnregisterRequest());
		}
	}
}
