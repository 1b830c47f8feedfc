/*
 * Turns JSON elements into ScheduledControl records through extension methods. Every overload ends
 * in the JsonElement constructor, either directly or by handing the single-element reader to a
 * shared Torrinix.Text.Json helper for a named property or an array.
 */
using System.Buffers;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Devices.Selmelix;
public static class ScheduledControlJsonSerializer
{
	/// <summary>
	/// Reads the element itself as the object. The constructor takes "control", an optional "end"
	/// and a required "start" from it.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ScheduledControl GetScheduledControl(this JsonElement element) =>
		new ScheduledControl(element);

	/// <summary>
	/// Passes the one-argument reader to the GetObject helper as the converter to apply to the
	/// named property.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ScheduledControl GetScheduledControl(this JsonElement element, string propertyName) =>
		element.GetObject<ScheduledControl>(propertyName, GetScheduledControl);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ScheduledControl TryGetScheduledControl(this JsonElement element, string propertyName) =>
		element.TryGetObject<ScheduledControl>(propertyName, GetScheduledControl);

	/// <summary>
	/// Each array item is converted with the same single-element reader.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ScheduledControl> GetScheduledControlArray(this JsonElement element) =>
		element.GetObjectArray<ScheduledControl>(GetScheduledControl);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ScheduledControl> GetScheduledControlArray(this JsonElement element, string propertyName) =>
		element.GetObjectArray<ScheduledControl>(propertyName, GetScheduledControl);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ScheduledControl> TryGetScheduledControlArray(this JsonElement element, string propertyName) =>
		element.TryGetObjectArray<ScheduledControl>(propertyName, GetScheduledControl);
}
