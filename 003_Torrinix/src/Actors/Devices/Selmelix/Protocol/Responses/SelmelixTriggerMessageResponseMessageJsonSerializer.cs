/*
 * Static extension readers that turn a JsonElement into SelmelixTriggerMessageResponseMessage
 * values, one at a time or as read-only lists, optionally after looking up a named property. The
 * first reader calls the record's internal JsonElement constructor. The other five pass it as a
 * delegate to the generic object and array helpers from Torrinix.Text.Json, so every item is built
 * the same way.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;

using Torrinix.Text.Json;

using JetBrains.Annotations;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Responses;

/// <summary>
/// Extension readers that build SelmelixTriggerMessageResponseMessage from JSON; each one ends in the
/// internal JsonElement constructor, which reads the device result from the "result" property.
/// </summary>
[PublicAPI]
public static class SelmelixTriggerMessageResponseMessageJsonSerializer
{
	/// <summary>
	/// Reads the given element itself as the message, and the same element also goes to the base
	/// record.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixTriggerMessageResponseMessage GetSelmelixTriggerMessageResponseMessage(this JsonElement element) { return new(element); }

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixTriggerMessageResponseMessage GetSelmelixTriggerMessageResponseMessage(this JsonElement element, string propertyName) { return element.GetObject(propertyName, GetSelmelixTriggerMessageResponseMessage); }

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixTriggerMessageResponseMessage? TryGetSelmelixTriggerMessageResponseMessage(this JsonElement element, string propertyName) { return element.TryGetObject(propertyName, GetSelmelixTriggerMessageResponseMessage); }

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixTriggerMessageResponseMessage> GetSelmelixTriggerMessageResponseMessageArray(this JsonElement element) { return element.GetObjectArray(GetSelmelixTriggerMessageResponseMessage); }

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixTriggerMessageResponseMessage> GetSelmelixTriggerMessageResponseMessageArray(this JsonElement element, string propertyName) { return element.GetObjectArray(propertyName, GetSelmelixTriggerMessageResponseMessage); }

	/// <summary>
	/// The return type is a nullable list, unlike the two non-Try array readers above. The
	/// parameterless one of those treats the element itself as the array.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixTriggerMessageResponseMessage>? TryGetSelmelixTriggerMessageResponseMessageArray(this JsonElement element, string propertyName) { return element.TryGetObjectArray(propertyName, GetSelmelixTriggerMessageResponseMessage); }
}
