/*
 * Converts JSON string values into SelmelixEventRequestType members through the generic
 * string-enum helpers of Torrinix.Text.Json.JsonElementExtensions, with the type argument fixed in
 * each of six wrappers. Receiver-only overloads read the element itself, propertyName overloads
 * read a named property, and the Array forms return read-only lists. No state is kept, so call
 * order does not matter.
 */
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Reads SelmelixEventRequestType values written as JSON strings, mirroring the load-forecast status
/// helpers.
/// </summary>
public static class SelmelixEventRequestTypeJsonSerializer
{
	/// <summary>
	/// Expects the receiver to be the string value itself rather than the object that contains it.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static SelmelixEventRequestType GetSelmelixEventRequestType(this System.Text.Json.JsonElement element) {
		return Torrinix.Text.Json.JsonElementExtensions.GetStringEnum<SelmelixEventRequestType>(element);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static SelmelixEventRequestType GetSelmelixEventRequestType(this System.Text.Json.JsonElement element, string propertyName) {
		return Torrinix.Text.Json.JsonElementExtensions.GetStringEnum<SelmelixEventRequestType>(element, propertyName);
	}

	/// <summary>
	/// The Nullable return lets this form yield no value, which the non-nullable Get overloads
	/// cannot.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Nullable<SelmelixEventRequestType> TryGetSelmelixEventRequestType(this System.Text.Json.JsonElement element, string propertyName) {
		return Torrinix.Text.Json.JsonElementExtensions.TryGetStringEnum<SelmelixEventRequestType>(element, propertyName);
	}

	/// <summary>
	/// Reads the receiver as the array; the next overload fetches the array from a named property
	/// first.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<SelmelixEventRequestType> GetSelmelixEventRequestTypeArray(this System.Text.Json.JsonElement element) {
		return Torrinix.Text.Json.JsonElementExtensions.GetStringEnumArray<SelmelixEventRequestType>(element);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<SelmelixEventRequestType> GetSelmelixEventRequestTypeArray(this System.Text.Json.JsonElement element, string propertyName) {
		return Torrinix.Text.Json.JsonElementExtensions.GetStringEnumArray<SelmelixEventRequestType>(element, propertyName);
	}

	/// <summary>
	/// Unlike the scalar Try form, this returns IReadOnlyList without a Nullable wrapper.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<SelmelixEventRequestType> TryGetSelmelixEventRequestTypeArray(this System.Text.Json.JsonElement element, string propertyName) {
		return Torrinix.Text.Json.JsonElementExtensions.TryGetStringEnumArray<SelmelixEventRequestType>(element, propertyName);
	}
}
