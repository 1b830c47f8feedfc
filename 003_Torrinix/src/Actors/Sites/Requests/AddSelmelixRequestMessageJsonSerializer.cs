/*
 * Deserializes AddSelmelixRequestMessage from JSON. The base reader calls the internal JSON
 * constructor, which reads the selmelix device from the "request" property before it reads the
 * base request fields. The other methods pass that reader as the factory to shared
 * Torrinix.Text.Json helpers, which handle named properties and arrays.
 */
namespace Torrinix.Actors.Sites.Requests;
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

/// <summary>
/// JSON deserializer for the AddSelmelixRequestMessage class.
/// This class provides methods to deserialize AddSelmelixRequestMessage from JSON format.
/// </summary>
public static class AddSelmelixRequestMessageJsonSerializer
{
	/// <summary>
	/// Builds straight from the element, so the element must be the message object itself and not
	/// its parent.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddSelmelixRequestMessage GetAddSelmelixRequestMessage(this JsonElement element)
		=> new(element);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddSelmelixRequestMessage? GetAddSelmelixRequestMessage(this JsonElement element, string propertyName)
		=> element.GetObject(propertyName, GetAddSelmelixRequestMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddSelmelixRequestMessage? TryGetAddSelmelixRequestMessage(this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName, GetAddSelmelixRequestMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddSelmelixRequestMessage>? GetAddSelmelixRequestMessageArray(this JsonElement element)
		=> element.GetObjectArray(GetAddSelmelixRequestMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddSelmelixRequestMessage>? GetAddSelmelixRequestMessageArray(this JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, GetAddSelmelixRequestMessage);

	/// <summary>
	/// Array items reuse GetAddSelmelixRequestMessage as the factory, so each item is parsed by the
	/// same constructor as a single message.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddSelmelixRequestMessage>? TryGetAddSelmelixRequestMessageArray(this JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, GetAddSelmelixRequestMessage);
}
