/*
 * Supplies JsonElement extension methods that parse EventType values, singly or as arrays,
 * required or optional. Each one passes GetEventType to the shared object and array helpers as the
 * factory for each element.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;


public static class EventTypeJsonSerializer
{

	#region GetEventType

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static EventType GetEventType(this JsonElement element)
	{
		// Hands the whole element to the internal JSON constructor. This overload is the factory
		// that the other methods pass along.
		return new EventType(element);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static EventType GetEventType(this JsonElement element, string propertyName)
	{
		return element.GetObject<EventType>(propertyName, GetEventType);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static EventType? TryGetEventType(this JsonElement element, string propertyName)
	{
		// Differs from the required lookup only in calling TryGetObject, and its result is
		// nullable.
		return element.TryGetObject<EventType>(propertyName, GetEventType);
	}

	#endregion

	#region GetEventTypeArray

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<EventType> GetEventTypeArray(this JsonElement element)
	{
		// Parses the element itself as an array, without looking up a property first.
		return element.GetObjectArray<EventType>(GetEventType);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<EventType> GetEventTypeArray(this JsonElement element, string propertyName)
	{
		return element.GetObjectArray<EventType>(propertyName, GetEventType);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<EventType>? TryGetEventTypeArray(this JsonElement element, string propertyName)
	{
		return element.TryGetObjectArray<EventType>(propertyName, GetEventType);
	}
	#endregion


}
