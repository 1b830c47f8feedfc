/*
 * Extension readers that turn JSON into UserSelmelixProfileRequest records. The no-name overload
 * is the one that calls the constructor; the named, Try and array overloads pass it as a lambda to
 * the generic object and array helpers, which pick the JSON value to read. All methods are
 * stateless and inlined.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;

using Torrinix.Text.Json;

namespace Torrinix.Principals.Users
{
	/// <summary>
	/// JSON read helpers for UserSelmelixProfileRequest; every overload builds the record through
	/// the internal JsonElement constructor.
	/// </summary>
	public static class UserSelmelixProfileRequestJsonSerializer
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static UserSelmelixProfileRequest GetUserSelmelixProfileRequest(this System.Text.Json.JsonElement element)
		{
			return new UserSelmelixProfileRequest(element);	
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static UserSelmelixProfileRequest GetUserSelmelixProfileRequest(this System.Text.Json.JsonElement element, string propertyName)
		{
			// The lambda's element is whatever value GetObject passes in, not the outer element;
			// it shares the name only by shadowing.
			return element.GetObject<UserSelmelixProfileRequest>(propertyName, element => element.GetUserSelmelixProfileRequest());	
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static UserSelmelixProfileRequest TryGetUserSelmelixProfileRequest(this System.Text.Json.JsonElement element, string propertyName)
		{
			// Same factory as the Get form, handed to TryGetObject instead, so any difference in
			// behaviour lies in that helper.
			return element.TryGetObject<UserSelmelixProfileRequest>(propertyName, element => element.GetUserSelmelixProfileRequest());	
		}



		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<UserSelmelixProfileRequest> GetUserSelmelixProfileRequestArray(this System.Text.Json.JsonElement element)
		{
			// With no property name, the outer element goes straight to GetObjectArray together
			// with the same per-item factory.
			return element.GetObjectArray<UserSelmelixProfileRequest>(element => element.GetUserSelmelixProfileRequest());
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<UserSelmelixProfileRequest> GetUserSelmelixProfileRequestArray(this System.Text.Json.JsonElement element, string propertyName)
		{
			// Named-property array form; the factory is unchanged and only the helper overload
			// takes propertyName.
			return element.GetObjectArray<UserSelmelixProfileRequest>(propertyName, element => element.GetUserSelmelixProfileRequest());
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<UserSelmelixProfileRequest> TryGetUserSelmelixProfileRequestArray(this System.Text.Json.JsonElement element, string propertyName)
		{
			// Try form of the named array reader, differing from the Get form only in the helper
			// it calls.
			return element.TryGetObjectArray<UserSelmelixProfileRequest>(propertyName, element => element.GetUserSelmelixProfileRequest());
		}
	}
}
