/*
 * Reads ControlCallbackType values out of System.Text.Json elements by forwarding each call to a
 * generic string-enum helper with the enum type fixed, so callers get typed results without
 * writing the type argument. Overloads without propertyName hand only the element to the helper,
 * while those with it also pass the name through.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix;
using Torrinix.Text.Json;


namespace Torrinix.Actors.Devices.Selmelix.Controls;


public static class ControlCallbackTypeJsonSerializer
{
	/// <summary>
	/// AggressiveInlining asks the JIT to fold these one-line wrappers into their callers, so the
	/// typed names add no extra call.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ControlCallbackType GetControlCallbackType(this JsonElement element)
		=> element.GetStringEnum<ControlCallbackType>();

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ControlCallbackType GetControlCallbackType(this JsonElement element, string propertyName)
		=> element.GetStringEnum<ControlCallbackType>(propertyName);

	/// <summary>
	/// Only this single-value Try overload returns a nullable enum; the Try array overload below
	/// keeps the plain list return type.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ControlCallbackType? TryGetControlCallbackType(this JsonElement element, string propertyName)
		=> element.TryGetStringEnum<ControlCallbackType>(propertyName);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ControlCallbackType> GetControlCallbackTypeArray(this JsonElement element)
		=> element.GetStringEnumArray<ControlCallbackType>();

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ControlCallbackType> GetControlCallbackTypeArray(this JsonElement element, string propertyName)
		=> element.GetStringEnumArray<ControlCallbackType>(propertyName);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ControlCallbackType> TryGetControlCallbackTypeArray(this JsonElement element, string propertyName)
		=> element.TryGetStringEnumArray<ControlCallbackType>(propertyName);
}
