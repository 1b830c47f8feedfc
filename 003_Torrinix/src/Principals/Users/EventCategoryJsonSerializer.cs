/*
 * Extension methods that turn JSON values into EventCategory by passing every call to the generic
 * string-enum helpers of Torrinix.Text.Json, fixed to EventCategory. Overloads come in three
 * shapes: the element itself, a named property of an object element, and arrays of either, and the
 * Try forms all take a property name. Each method is a single inlined forwarding call with no
 * logic or state of its own, so any parsing rule lives in the generic helper.
 */
using System.Collections.Generic;
using System.Text.Json;

using Torrinix.Text.Json;

namespace Torrinix.Principals.Users
{
	public static class EventCategoryJsonSerializer
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static EventCategory GetEventCategory(this System.Text.Json.JsonElement element)
		{
			return element.GetStringEnum<EventCategory>();	
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static EventCategory GetEventCategory(this System.Text.Json.JsonElement element, string propertyName)
		{
			return element.GetStringEnum<EventCategory>(propertyName);	
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static EventCategory? TryGetEventCategory(this System.Text.Json.JsonElement element, string propertyName)
		{
			// Unlike GetEventCategory, the result type is EventCategory?, so callers get a value
			// that may be null and must test it before use.
			return element.TryGetStringEnum<EventCategory>(propertyName);	
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<EventCategory> GetEventCategoryArray(this System.Text.Json.JsonElement element)
		{
			return element.GetStringEnumArray<EventCategory>();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<EventCategory> GetEventCategoryArray(this System.Text.Json.JsonElement element, string propertyName)
		{
			return element.GetStringEnumArray<EventCategory>(propertyName);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<EventCategory> TryGetEventCategoryArray(this System.Text.Json.JsonElement element, string propertyName)
		{
			return element.TryGetStringEnumArray<EventCategory>(propertyName);
		}

	}
	
}
