/*
 * Extension methods on JsonElement that turn JSON into AddAutomaticTranferSwitchRequestMessage
 * records, either one at a time or as read-only lists. Only the one-argument reader builds a
 * record, through the record's internal JsonElement constructor, which takes the switch definition
 * from the "request" property. Every other method passes that reader as the per-item factory to a
 * Torrinix.Text.Json helper, which finds the named property or walks the array.
 */
namespace Torrinix.Actors.Devices.Selmelix.Requests;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

using Torrinix.Text.Json;

/// <summary>
/// The xml and json Add Automatic Tranfer Switch Request Message serializer.
/// </summary>
public static class AddAutomaticTranferSwitchRequestMessageJsonSerializer
{

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddAutomaticTranferSwitchRequestMessage GetAddAutomaticTranferSwitchRequestMessage(this JsonElement element)
	{
		// The element must be the message object itself, not a parent that holds it, because the
		// constructor reads "request" directly from it.
		return new AddAutomaticTranferSwitchRequestMessage(element);
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddAutomaticTranferSwitchRequestMessage GetAddAutomaticTranferSwitchRequestMessage(this JsonElement element, string propertyName)
	{
		// Reads the object under propertyName with the reader above; what happens when the
		// property is absent is up to GetObject.
		return element.GetObject(propertyName, GetAddAutomaticTranferSwitchRequestMessage);
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddAutomaticTranferSwitchRequestMessage? TryGetAddAutomaticTranferSwitchRequestMessage(this JsonElement element, string propertyName)
	{
		// The result is nullable, so unlike the Get variant the caller must handle a null return.
		return element.TryGetObject(propertyName, GetAddAutomaticTranferSwitchRequestMessage);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddAutomaticTranferSwitchRequestMessage> GetAddAutomaticTranferSwitchRequestMessageArray(this JsonElement element)
	{
		// Here the element is the JSON array itself, and each item is built by the one-argument
		// reader.
		return element.GetObjectArray(GetAddAutomaticTranferSwitchRequestMessage);
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddAutomaticTranferSwitchRequestMessage> GetAddAutomaticTranferSwitchRequestMessageArray(this JsonElement element, string propertyName)
	{
		// Looks up the array under propertyName first, then builds each item the same way.
		return element.GetObjectArray(propertyName, GetAddAutomaticTranferSwitchRequestMessage);
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddAutomaticTranferSwitchRequestMessage>? TryGetAddAutomaticTranferSwitchRequestMessageArray(this JsonElement element, string propertyName)
	{
		// Nullable counterpart of the array lookup above.
		return element.TryGetObjectArray(propertyName, GetAddAutomaticTranferSwitchRequestMessage);
	}
}
