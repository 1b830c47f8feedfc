/*
 * Static extension readers that turn a System.Text.Json JsonElement into
 * SelmelixLoadForecastResultResponseMessage values, one at a time or as read-only lists,
 * optionally after looking up a named property. Every path ends in the first reader, which calls
 * the record's internal JsonElement constructor. The other five pass that reader as a method-group
 * delegate to the shared GetObject, TryGetObject, GetObjectArray and TryGetObjectArray helpers
 * from Torrinix.Text.Json, so the message is built the same way on every path.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;

using Torrinix.Text.Json;

using JetBrains.Annotations;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Responses;

/// <summary>
/// Extension readers that build SelmelixLoadForecastResultResponseMessage from JSON; each one ends in
/// the internal JsonElement constructor, which reads the forecast result from the "result"
/// property.
/// </summary>
[PublicAPI]
public static class SelmelixLoadForecastResultResponseMessageJsonSerializer
{
	/// <summary>
	/// Treats the given element itself as the message, not one of its properties. The constructor
	/// also hands this same element to the base record along with the result it read.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixLoadForecastResultResponseMessage GetSelmelixLoadForecastResultResponseMessage(this JsonElement element) { return new(element); }

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixLoadForecastResultResponseMessage GetSelmelixLoadForecastResultResponseMessage(this JsonElement element, string propertyName) { return element.GetObject(propertyName, GetSelmelixLoadForecastResultResponseMessage); }

	/// <summary>
	/// The Try forms are declared with nullable returns, so callers must be ready for a null
	/// message or list. The Get forms are declared non-nullable.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixLoadForecastResultResponseMessage? TryGetSelmelixLoadForecastResultResponseMessage(this JsonElement element, string propertyName) { return element.TryGetObject(propertyName, GetSelmelixLoadForecastResultResponseMessage); }

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixLoadForecastResultResponseMessage> GetSelmelixLoadForecastResultResponseMessageArray(this JsonElement element) { return element.GetObjectArray(GetSelmelixLoadForecastResultResponseMessage); }

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixLoadForecastResultResponseMessage> GetSelmelixLoadForecastResultResponseMessageArray(this JsonElement element, string propertyName) { return element.GetObjectArray(propertyName, GetSelmelixLoadForecastResultResponseMessage); }

	/// <summary>
	/// Same as the named-array reader above except for the helper it calls and its nullable list
	/// type. Each item still goes through the single-element reader.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixLoadForecastResultResponseMessage>? TryGetSelmelixLoadForecastResultResponseMessageArray(this JsonElement element, string propertyName) { return element.TryGetObjectArray(propertyName, GetSelmelixLoadForecastResultResponseMessage); }
}
