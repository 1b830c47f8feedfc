/*
 * Extension methods that read ChangeAvailabilityGrainNotificationMessage values out of
 * System.Text.Json elements. Every overload ends in the single-element reader, which passes the
 * element to the message's JSON constructor. The property-name and array overloads hand that
 * reader to the shared GetObject, TryGetObject, GetObjectArray and TryGetObjectArray helpers,
 * which decide how a property or array element is located.
 */
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

public static class ChangeAvailabilityGrainNotificationMessageJsonSerializer
{
	/// <summary>
	/// Base case that the other overloads pass along as a method group; it builds the message
	/// straight from the given element.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ChangeAvailabilityGrainNotificationMessage GetChangeAvailabilityGrainNotificationMessage(this JsonElement element)
		=> new ChangeAvailabilityGrainNotificationMessage(element);

	/// <summary>
	/// Passes the element-level reader to GetObject, so nested and top-level parsing share one
	/// construction path.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ChangeAvailabilityGrainNotificationMessage GetChangeAvailabilityGrainNotificationMessage(this JsonElement element, string propertyName)
		=> element.GetObject(propertyName, GetChangeAvailabilityGrainNotificationMessage);

	/// <summary>
	/// Same as the named overload, but goes through TryGetObject.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ChangeAvailabilityGrainNotificationMessage TryGetChangeAvailabilityGrainNotificationMessage(this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName, GetChangeAvailabilityGrainNotificationMessage);

	/// <summary>
	/// Reads the element itself as an array, building one message per item with the element-level
	/// reader.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ChangeAvailabilityGrainNotificationMessage> GetChangeAvailabilityGrainNotificationMessageArray(this JsonElement element)
		=> element.GetObjectArray(GetChangeAvailabilityGrainNotificationMessage);

	/// <summary>
	/// Array read from a named property rather than from the element itself.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ChangeAvailabilityGrainNotificationMessage> GetChangeAvailabilityGrainNotificationMessageArray(this JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, GetChangeAvailabilityGrainNotificationMessage);

	/// <summary>
	/// Nullable result, so callers must handle null when the array is not returned.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ChangeAvailabilityGrainNotificationMessage>? TryGetChangeAvailabilityGrainNotificationMessageArray(this JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, GetChangeAvailabilityGrainNotificationMessage);
}
