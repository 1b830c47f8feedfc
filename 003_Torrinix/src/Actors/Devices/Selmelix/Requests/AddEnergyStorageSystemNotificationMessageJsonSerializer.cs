/*
 * Extension methods on JsonElement that produce AddEnergyStorageSystemNotificationMessage records,
 * either one at a time or as read-only lists. The one-argument reader is the only place a record
 * is created, by calling the type's internal JsonElement constructor. The property and array
 * variants pass that reader as a per-item factory to Torrinix.Text.Json helpers, so any change to
 * how a single notification is read reaches all of them.
 */
#nullable enable
namespace Torrinix.Actors.Devices.Selmelix.Requests;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

using Torrinix.Text.Json;

/// <summary>
/// The xml and json Add Energy Storage System Notification Message serializer.
/// </summary>
public static class AddEnergyStorageSystemNotificationMessageJsonSerializer
{

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddEnergyStorageSystemNotificationMessage GetAddEnergyStorageSystemNotificationMessage(this JsonElement element)
	{
		// The element is expected to be the notification object itself; it goes straight to the
		// constructor.
		return new AddEnergyStorageSystemNotificationMessage(element);
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddEnergyStorageSystemNotificationMessage GetAddEnergyStorageSystemNotificationMessage(this JsonElement element, string propertyName)
	{
		// Finds the object under propertyName and builds it with the reader above; behaviour for a
		// missing property is up to GetObject.
		return element.GetObject(propertyName, GetAddEnergyStorageSystemNotificationMessage);
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddEnergyStorageSystemNotificationMessage? TryGetAddEnergyStorageSystemNotificationMessage(this JsonElement element, string propertyName)
	{
		// May return null, unlike the Get variant, so callers must test the result.
		return element.TryGetObject(propertyName, GetAddEnergyStorageSystemNotificationMessage);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddEnergyStorageSystemNotificationMessage> GetAddEnergyStorageSystemNotificationMessageArray(this JsonElement element)
	{
		// The element must be the array itself; each item is built in turn by the one-argument
		// reader.
		return element.GetObjectArray(GetAddEnergyStorageSystemNotificationMessage);
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddEnergyStorageSystemNotificationMessage> GetAddEnergyStorageSystemNotificationMessageArray(this JsonElement element, string propertyName)
	{
		// Reads the array stored under propertyName, then builds each item the same way.
		return element.GetObjectArray(propertyName, GetAddEnergyStorageSystemNotificationMessage);
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddEnergyStorageSystemNotificationMessage>? TryGetAddEnergyStorageSystemNotificationMessageArray(this JsonElement element, string propertyName)
	{
		// Nullable form of the property array read.
		return element.TryGetObjectArray(propertyName, GetAddEnergyStorageSystemNotificationMessage);
	}
}
