/*
 * Turns JSON string values into LoadForecastResultResponseStatus members by forwarding every call
 * to the generic string-enum helpers of Torrinix.Text.Json.JsonElementExtensions, with the enum
 * type fixed. Overloads without a propertyName read the element they are called on, and those with
 * one read the named property of that element. The Array forms return a read-only list. The class
 * keeps no state, so calls can come in any order, and AggressiveInlining lets the JIT fold each
 * thin wrapper into its caller.
 */
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

public static class LoadForecastResultResponseStatusJsonSerializer
{
	/// <summary>
	/// Reads the receiver itself, so call it on the string value, not on the object that holds it.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static LoadForecastResultResponseStatus GetLoadForecastResultResponseStatus(this System.Text.Json.JsonElement element) {
		return Torrinix.Text.Json.JsonElementExtensions.GetStringEnum<LoadForecastResultResponseStatus>(element);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static LoadForecastResultResponseStatus GetLoadForecastResultResponseStatus(this System.Text.Json.JsonElement element, string propertyName) {
		return Torrinix.Text.Json.JsonElementExtensions.GetStringEnum<LoadForecastResultResponseStatus>(element, propertyName);
	}

	/// <summary>
	/// The Nullable return type lets the Try form yield no value, which the non-nullable Get
	/// overloads cannot.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Nullable<LoadForecastResultResponseStatus> TryGetLoadForecastResultResponseStatus(this System.Text.Json.JsonElement element, string propertyName) {
		return Torrinix.Text.Json.JsonElementExtensions.TryGetStringEnum<LoadForecastResultResponseStatus>(element, propertyName);
	}

	/// <summary>
	/// Treats the receiver as the array itself; the propertyName overloads below fetch the array
	/// from a named property instead.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<LoadForecastResultResponseStatus> GetLoadForecastResultResponseStatusArray(this System.Text.Json.JsonElement element) {
		return Torrinix.Text.Json.JsonElementExtensions.GetStringEnumArray<LoadForecastResultResponseStatus>(element);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<LoadForecastResultResponseStatus> GetLoadForecastResultResponseStatusArray(this System.Text.Json.JsonElement element, string propertyName) {
		return Torrinix.Text.Json.JsonElementExtensions.GetStringEnumArray<LoadForecastResultResponseStatus>(element, propertyName);
	}

	/// <summary>
	/// Unlike the scalar Try form, this returns a plain IReadOnlyList with no Nullable wrapper.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<LoadForecastResultResponseStatus> TryGetLoadForecastResultResponseStatusArray(this System.Text.Json.JsonElement element, string propertyName) {
		return Torrinix.Text.Json.JsonElementExtensions.TryGetStringEnumArray<LoadForecastResultResponseStatus>(element, propertyName);
	}
}
