/*
 * Extension methods on JsonElement that read SubscribeToStreamNotificationMessage values. The
 * single-argument overload calls the record's internal JSON constructor on the element itself. The
 * named-property and array overloads pass that overload as the converter to the shared GetObject,
 * TryGetObject, GetObjectArray and TryGetObjectArray helpers. Because that constructor is
 * internal, these methods are the public route from JSON to this record.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

#pragma warning disable CS0168

namespace Torrinix.Graph.Requests;

public static class SubscribeToStreamNotificationMessageJsonSerializer
{
	#region GetSubscribeToStreamNotificationMessage
	
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SubscribeToStreamNotificationMessage GetSubscribeToStreamNotificationMessage(this JsonElement element)
	{
		return new SubscribeToStreamNotificationMessage(element);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SubscribeToStreamNotificationMessage GetSubscribeToStreamNotificationMessage(this JsonElement element, string propertyName)
	{
		return element.GetObject(propertyName, GetSubscribeToStreamNotificationMessage);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SubscribeToStreamNotificationMessage TryGetSubscribeToStreamNotificationMessage(this JsonElement element, string propertyName)
	{
		// It takes the same converter as GetSubscribeToStreamNotificationMessage and differs only
		// in the helper it calls.
		return element.TryGetObject(propertyName, GetSubscribeToStreamNotificationMessage);
	}

	/// <summary>
	/// Unlike the two array overloads below, this one applies the converter to the element itself
	/// and not to a named property.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SubscribeToStreamNotificationMessage> GetSubscribeToStreamNotificationMessageArray(this JsonElement element)
	{
		return element.GetObjectArray(GetSubscribeToStreamNotificationMessage);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SubscribeToStreamNotificationMessage> GetSubscribeToStreamNotificationMessageArray(this JsonElement element, string propertyName)
	{
		return element.GetObjectArray(propertyName, GetSubscribeToStreamNotificationMessage);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SubscribeToStreamNotificationMessage> TryGetSubscribeToStreamNotificationMessageArray(this JsonElement element, string propertyName)
	{
		return element.TryGetObjectArray(propertyName, GetSubscribeToStreamNotificationMessage);
	}
	#endregion
}

#pragma warning restore CS0168
