/*
 * Extension methods on JsonElement that read SubscribeToStreamRequestMessage records. The
 * single-argument overload calls the internal JSON constructor, which first pulls the "request"
 * property out of the element. The named-property and array overloads pass that overload as the
 * converter to the shared GetObject, TryGetObject, GetObjectArray and TryGetObjectArray helpers.
 * This lets code outside the assembly build the record from JSON.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

#pragma warning disable CS0168

namespace Torrinix.Graph.Requests;

public static class SubscribeToStreamRequestMessageJsonSerializer
{
	#region GetSubscribeToStreamRequestMessage
	
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SubscribeToStreamRequestMessage GetSubscribeToStreamRequestMessage(this JsonElement element)
	{
		return new SubscribeToStreamRequestMessage(element);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SubscribeToStreamRequestMessage GetSubscribeToStreamRequestMessage(this JsonElement element, string propertyName)
	{
		return element.GetObject(propertyName, GetSubscribeToStreamRequestMessage);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SubscribeToStreamRequestMessage TryGetSubscribeToStreamRequestMessage(this JsonElement element, string propertyName)
	{
		// It takes the same converter as GetSubscribeToStreamRequestMessage and differs only in
		// calling TryGetObject.
		return element.TryGetObject(propertyName, GetSubscribeToStreamRequestMessage);
	}

	/// <summary>
	/// This overload treats the element itself as the array; the next two look up a named property
	/// instead.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SubscribeToStreamRequestMessage> GetSubscribeToStreamRequestMessageArray(this JsonElement element)
	{
		return element.GetObjectArray(GetSubscribeToStreamRequestMessage);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SubscribeToStreamRequestMessage> GetSubscribeToStreamRequestMessageArray(this JsonElement element, string propertyName)
	{
		return element.GetObjectArray(propertyName, GetSubscribeToStreamRequestMessage);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SubscribeToStreamRequestMessage> TryGetSubscribeToStreamRequestMessageArray(this JsonElement element, string propertyName)
	{
		return element.TryGetObjectArray(propertyName, GetSubscribeToStreamRequestMessage);
	}
	#endregion
}

#pragma warning restore CS0168
