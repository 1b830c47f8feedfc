/*
 * Builds SelmelixCompositeScheduleRequest objects from System.Text.Json elements. The overloads
 * that take a propertyName or return a list delegate to the generic object helpers of
 * Torrinix.Text.Json.JsonElementExtensions. Each of them passes a lambda that calls the
 * JsonElement constructor, so single objects and list items are built the same way. Nothing is
 * cached or shared between calls.
 */
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Extension helpers that build a SelmelixCompositeScheduleRequest from a JSON element, alone or as a
/// list, by handing the element to the type's own constructor.
/// </summary>
public static class SelmelixCompositeScheduleRequestJsonSerializer
{
	/// <summary>
	/// Skips the helpers entirely and hands the receiver straight to the constructor, so the
	/// receiver is expected to be the request object itself and not its parent.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static SelmelixCompositeScheduleRequest GetSelmelixCompositeScheduleRequest(this System.Text.Json.JsonElement element) {
		return new SelmelixCompositeScheduleRequest(element);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static SelmelixCompositeScheduleRequest GetSelmelixCompositeScheduleRequest(this System.Text.Json.JsonElement element, string propertyName) {
		// The lambda is the factory the helper applies to the property's element. Changing how
		// requests are constructed means changing this lambda and its copies in the other
		// overloads.
		return Torrinix.Text.Json.JsonElementExtensions.GetObject<SelmelixCompositeScheduleRequest>(element, propertyName, (e) => new SelmelixCompositeScheduleRequest(e));
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static SelmelixCompositeScheduleRequest TryGetSelmelixCompositeScheduleRequest(this System.Text.Json.JsonElement element, string propertyName) {
		// It has the same return type as the Get overload, so any difference in how a missing
		// property is reported comes from TryGetObject and not from this wrapper.
		return Torrinix.Text.Json.JsonElementExtensions.TryGetObject<SelmelixCompositeScheduleRequest>(element, propertyName, (e) => new SelmelixCompositeScheduleRequest(e));
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<SelmelixCompositeScheduleRequest> GetSelmelixCompositeScheduleRequestArray(this System.Text.Json.JsonElement element) {
		// Uses the same constructor lambda as the single-object overloads, here as the per-item
		// factory for GetObjectArray on the receiver.
		return Torrinix.Text.Json.JsonElementExtensions.GetObjectArray<SelmelixCompositeScheduleRequest>(element, (e) => new SelmelixCompositeScheduleRequest(e));
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<SelmelixCompositeScheduleRequest> GetSelmelixCompositeScheduleRequestArray(this System.Text.Json.JsonElement element, string propertyName) {
		return Torrinix.Text.Json.JsonElementExtensions.GetObjectArray<SelmelixCompositeScheduleRequest>(element, propertyName, (e) => new SelmelixCompositeScheduleRequest(e));
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<SelmelixCompositeScheduleRequest> TryGetSelmelixCompositeScheduleRequestArray(this System.Text.Json.JsonElement element, string propertyName) {
		// Combines the property lookup of the Try form with the list building of GetObjectArray,
		// still through the one constructor lambda.
		return Torrinix.Text.Json.JsonElementExtensions.TryGetObjectArray<SelmelixCompositeScheduleRequest>(element, propertyName, (e) => new SelmelixCompositeScheduleRequest(e));
	}
}
