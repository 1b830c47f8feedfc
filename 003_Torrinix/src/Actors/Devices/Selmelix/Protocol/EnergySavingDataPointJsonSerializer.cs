/*
 * Extension methods build EnergySavingDataPoint records from a JsonElement: from the element
 * itself, from a named property, or as a list from either place. Each method hands
 * GetEnergySavingDataPoint as the per-item factory to a generic helper from Torrinix.Text.Json.
 * That way every path ends in the record's JsonElement constructor, and any change to how one
 * object is read belongs there.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
	public static class EnergySavingDataPointJsonSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static EnergySavingDataPoint GetEnergySavingDataPoint(this JsonElement element)
		{
			return new EnergySavingDataPoint(element);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static EnergySavingDataPoint GetEnergySavingDataPoint(this JsonElement element, string propertyName)
		{
			// The lambda adapts the parameterless overload to the factory shape GetObject expects;
			// finding the property, and what happens when it is absent, are left to GetObject.
			return element.GetObject<EnergySavingDataPoint>(propertyName, (JsonElement jsonElement) => jsonElement.GetEnergySavingDataPoint());
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static EnergySavingDataPoint TryGetEnergySavingDataPoint(this JsonElement element, string propertyName)
		{
			// This uses the same factory as the Get overload; only the helper differs, and
			// TryGetObject decides what comes back for a property that is not there.
			return element.TryGetObject<EnergySavingDataPoint>(propertyName, (JsonElement jsonElement) => jsonElement.GetEnergySavingDataPoint());
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<EnergySavingDataPoint> GetEnergySavingDataPointArray(this JsonElement element)
		{
			// Each array item is turned into a record by the same factory, so items are read
			// exactly as single objects are.
			return element.GetObjectArray<EnergySavingDataPoint>((JsonElement jsonElement) => jsonElement.GetEnergySavingDataPoint());
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<EnergySavingDataPoint> GetEnergySavingDataPointArray(this JsonElement element, string propertyName)
		{
			return element.GetObjectArray<EnergySavingDataPoint>(propertyName, (JsonElement jsonElement) => jsonElement.GetEnergySavingDataPoint());
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<EnergySavingDataPoint> TryGetEnergySavingDataPointArray(this JsonElement element, string propertyName)
		{
			return element.TryGetObjectArray<EnergySavingDataPoint>(propertyName, (JsonElement jsonElement) => jsonElement.GetEnergySavingDataPoint());
		}
	}
}
