/*
 * Adapts the generic string-enum readers of Torrinix.Text.Json to ChargingModeType, so callers
 * read the enum from a JsonElement through typed extension methods instead of spelling out the
 * type argument. The parameterless forms read the element itself, the propertyName forms read a
 * named property of it, and the Array forms read a list. The Try form for a single value returns
 * ChargingModeType?, while the Get forms return the plain enum.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
    public static class ChargingModeTypeJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingModeType GetChargingModeType(this JsonElement element) => element.GetStringEnum<ChargingModeType>();
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingModeType GetChargingModeType(this JsonElement element, string propertyName) => element.GetStringEnum<ChargingModeType>(propertyName);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingModeType? TryGetChargingModeType(this JsonElement element, string propertyName) => element.TryGetStringEnum<ChargingModeType>(propertyName);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChargingModeType> GetChargingModeTypeArray(this JsonElement element) => element.GetStringEnumArray<ChargingModeType>();
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChargingModeType> GetChargingModeTypeArray(this JsonElement element, string propertyName) => element.GetStringEnumArray<ChargingModeType>(propertyName);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChargingModeType> TryGetChargingModeTypeArray(this JsonElement element, string propertyName) => element.TryGetStringEnumArray<ChargingModeType>(propertyName);
    }
}
