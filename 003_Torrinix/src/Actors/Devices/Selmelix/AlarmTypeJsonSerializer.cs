/*
 * Reads AlarmType enum values out of System.Text.Json elements through extension methods on
 * JsonElement. Each method is a one-line forward to the generic string-enum helper of the same
 * shape in Torrinix.Text.Json, with AlarmType as the type argument. The overloads come in three
 * shapes: read the element itself, read a named property of it, or read an array. The Try forms
 * have nullable return types, so callers must handle a null result.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Devices.Selmelix
{
    public static class AlarmTypeJsonSerializer
    {
        /// <summary>
        /// The parameterless forms treat the element itself as the value, so the caller must
        /// already have stepped into the property. The propertyName forms are given the parent
        /// element and the name.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.AlarmType GetAlarmType(this JsonElement element) => element.GetStringEnum<Torrinix.Actors.Devices.Selmelix.AlarmType>();
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.AlarmType GetAlarmType(this JsonElement element, string propertyName) => element.GetStringEnum<Torrinix.Actors.Devices.Selmelix.AlarmType>(propertyName);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.AlarmType? TryGetAlarmType(this JsonElement element, string propertyName) => element.TryGetStringEnum<Torrinix.Actors.Devices.Selmelix.AlarmType>(propertyName);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.AlarmType> GetAlarmTypeArray(this JsonElement element) => element.GetStringEnumArray<Torrinix.Actors.Devices.Selmelix.AlarmType>();
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.AlarmType> GetAlarmTypeArray(this JsonElement element, string propertyName) => element.GetStringEnumArray<Torrinix.Actors.Devices.Selmelix.AlarmType>(propertyName);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.AlarmType>? TryGetAlarmTypeArray(this JsonElement element, string propertyName) => element.TryGetStringEnumArray<Torrinix.Actors.Devices.Selmelix.AlarmType>(propertyName);
    }
}
