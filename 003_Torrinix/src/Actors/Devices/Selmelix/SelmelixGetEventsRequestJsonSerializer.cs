/*
 * Mirrors the other generated JSON readers for the request type. Its JsonElement constructor reads
 * only a "name" string, through TryGetString.
 */
using System.Buffers;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Devices.Selmelix;
/// <summary>
/// Extension readers that build SelmelixGetEventsRequest from JSON; each overload ends in the
/// JsonElement constructor.
/// </summary>
public static class SelmelixGetEventsRequestJsonSerializer
{
	/// <summary>
	/// This is the direct entry point, and the other five overloads pass this method group as their
	/// per-element converter.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixGetEventsRequest GetSelmelixGetEventsRequest(this JsonElement element) =>
		new SelmelixGetEventsRequest(element);

	/// <summary>
	/// Property lookup and missing-value handling belong to the GetObject helper; this method only
	/// supplies the converter.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixGetEventsRequest GetSelmelixGetEventsRequest(this JsonElement element, string propertyName) =>
		element.GetObject<SelmelixGetEventsRequest>(propertyName, GetSelmelixGetEventsRequest);

	/// <summary>
	/// Differs from the overload above only in calling TryGetObject instead of GetObject.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixGetEventsRequest TryGetSelmelixGetEventsRequest(this JsonElement element, string propertyName) =>
		element.TryGetObject<SelmelixGetEventsRequest>(propertyName, GetSelmelixGetEventsRequest);

	/// <summary>
	/// Reads the element itself as an array and converts each item with the single-element reader.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixGetEventsRequest> GetSelmelixGetEventsRequestArray(this JsonElement element) =>
		element.GetObjectArray<SelmelixGetEventsRequest>(GetSelmelixGetEventsRequest);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixGetEventsRequest> GetSelmelixGetEventsRequestArray(this JsonElement element, string propertyName) =>
		element.GetObjectArray<SelmelixGetEventsRequest>(propertyName, GetSelmelixGetEventsRequest);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixGetEventsRequest> TryGetSelmelixGetEventsRequestArray(this JsonElement element, string propertyName) =>
		element.TryGetObjectArray<SelmelixGetEventsRequest>(propertyName, GetSelmelixGetEventsRequest);
}
