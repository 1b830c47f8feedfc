/*
 * Extension methods that read SelmelixChargingStation values out of a JsonElement. Only the
 * element-level overload builds an instance; every other overload passes that method as the
 * per-item reader to a shared GetObject, TryGetObject or GetObjectArray helper.
 */
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol;

/// <summary>
/// JSON extension readers for SelmelixChargingStation, all built on the internal JSON constructor.
/// </summary>
public static class SelmelixChargingStationJsonSerializer
{
	/// <summary>
	/// Calls the internal constructor directly, so the element must be the station object itself,
	/// not its parent.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixChargingStation GetSelmelixChargingStation(this JsonElement element)
		=> new(element);

	/// <summary>
	/// Looks up propertyName on the parent element and hands the nested value to the overload
	/// above.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixChargingStation GetSelmelixChargingStation(this JsonElement element, string propertyName)
		=> element.GetObject(propertyName, GetSelmelixChargingStation);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixChargingStation TryGetSelmelixChargingStation(this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName, GetSelmelixChargingStation);

	/// <summary>
	/// Reads the element itself as an array, converting each item with the single-object reader.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixChargingStation> GetSelmelixChargingStationArray(this JsonElement element)
		=> element.GetObjectArray(GetSelmelixChargingStation);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixChargingStation> GetSelmelixChargingStationArray(this JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, GetSelmelixChargingStation);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixChargingStation> TryGetSelmelixChargingStationArray(this JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, GetSelmelixChargingStation);
}
