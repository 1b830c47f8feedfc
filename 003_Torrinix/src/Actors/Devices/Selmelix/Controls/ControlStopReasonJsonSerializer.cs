/*
 * Reads ControlStopReason values from System.Text.Json elements through the generic string-enum
 * helpers, fixing the enum type so callers need no type argument. Overloads without propertyName
 * pass only the element, and those with it forward the name as well.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix;
using Torrinix.Text.Json;


namespace Torrinix.Actors.Devices.Selmelix.Controls;


public static class ControlStopReasonJsonSerializer
{
	/// <summary>
	/// AggressiveInlining lets the JIT place these one-line forwards directly in callers.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ControlStopReason GetControlStopReason(this JsonElement element)
		=> element.GetStringEnum<ControlStopReason>();

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ControlStopReason GetControlStopReason(this JsonElement element, string propertyName)
		=> element.GetStringEnum<ControlStopReason>(propertyName);

	/// <summary>
	/// Only this single-value Try overload returns a nullable enum; the Try array overload returns
	/// the same list type as the non-Try one.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ControlStopReason? TryGetControlStopReason(this JsonElement element, string propertyName)
		=> element.TryGetStringEnum<ControlStopReason>(propertyName);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ControlStopReason> GetControlStopReasonArray(this JsonElement element)
		=> element.GetStringEnumArray<ControlStopReason>();

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ControlStopReason> GetControlStopReasonArray(this JsonElement element, string propertyName)
		=> element.GetStringEnumArray<ControlStopReason>(propertyName);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ControlStopReason> TryGetControlStopReasonArray(this JsonElement element, string propertyName)
		=> element.TryGetStringEnumArray<ControlStopReason>(propertyName);
}
