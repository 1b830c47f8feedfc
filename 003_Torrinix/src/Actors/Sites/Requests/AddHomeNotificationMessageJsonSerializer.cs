/*
 * Turns JSON elements into AddHomeNotificationMessage values. The single-element reader calls the
 * internal JSON constructor. Every other method hands that reader to a shared Torrinix.Text.Json
 * helper as the per-object factory, so named properties and arrays are built the same way as a
 * lone element.
 */
namespace Torrinix.Actors.Sites.Requests;
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

/// <summary>
/// JSON deserializer for the AddHomeNotificationMessage class.
/// This class provides methods to deserialize AddHomeNotificationMessage from JSON format.
/// </summary>
public static class AddHomeNotificationMessageJsonSerializer
{
	/// <summary>
	/// Calls the constructor directly with no property lookup, so the element passed in must itself
	/// be the message object.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddHomeNotificationMessage GetAddHomeNotificationMessage(this JsonElement element)
		=> new(element);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddHomeNotificationMessage? GetAddHomeNotificationMessage(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetAddHomeNotificationMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddHomeNotificationMessage? TryGetAddHomeNotificationMessage(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetAddHomeNotificationMessage);

	/// <summary>
	/// The helper receives the single-element reader as its factory, so array items are built by
	/// the same JSON constructor as a lone object.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddHomeNotificationMessage>? GetAddHomeNotificationMessageArray(this JsonElement element)
        => element.GetObjectArray(GetAddHomeNotificationMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddHomeNotificationMessage>? GetAddHomeNotificationMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetAddHomeNotificationMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddHomeNotificationMessage>? TryGetAddHomeNotificationMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetAddHomeNotificationMessage);
}
