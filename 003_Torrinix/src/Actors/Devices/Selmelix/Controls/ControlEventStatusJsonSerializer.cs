/*
 * Reads ControlEventStatus values from System.Text.Json elements by passing each call to a generic
 * string-enum helper with that enum as the type argument. The parameterless overloads give the
 * helper only the element; the propertyName overloads also forward the name, and the Try forms
 * call the Try helpers.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix;
using Torrinix.Text.Json;


namespace Torrinix.Actors.Devices.Selmelix.Controls;


public static class ControlEventStatusJsonSerializer
{
	/// <summary>
	/// AggressiveInlining hints that the JIT should inline these single-call wrappers into callers.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ControlEventStatus GetControlEventStatus(this JsonElement element)
		=> element.GetStringEnum<ControlEventStatus>();

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ControlEventStatus GetControlEventStatus(this JsonElement element, string propertyName)
		=> element.GetStringEnum<ControlEventStatus>(propertyName);

	/// <summary>
	/// The result is nullable for the single value, but the Try array overload below returns a
	/// non-nullable list type.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ControlEventStatus? TryGetControlEventStatus(this JsonElement element, string propertyName)
		=> element.TryGetStringEnum<ControlEventStatus>(propertyName);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ControlEventStatus> GetControlEventStatusArray(this JsonElement element)
		=> element.GetStringEnumArray<ControlEventStatus>();

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ControlEventStatus> GetControlEventStatusArray(this JsonElement element, string propertyName)
		=> element.GetStringEnumArray<ControlEventStatus>(propertyName);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ControlEventStatus> TryGetControlEventStatusArray(this JsonElement element, string propertyName)
		=> element.TryGetStringEnumArray<ControlEventStatus>(propertyName);
}
