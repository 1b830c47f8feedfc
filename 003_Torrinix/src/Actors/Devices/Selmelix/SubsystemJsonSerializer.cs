/*
 * Reads Subsystem enum values from System.Text.Json elements. Each extension method forwards to
 * the generic string-enum helper of the same shape in Torrinix.Text.Json, with Subsystem as the
 * type argument. The methods read the element itself, a named property or an array, and the Try
 * forms return nullable types. No parsing happens here, so how names map to enum members is
 * decided by the shared helpers.
 */
namespace Torrinix.Actors.Devices.Selmelix 
{
    using System.Collections.Frozen;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text.Json;
    using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
    using Torrinix.Text.Json;
    public static class SubsystemJsonSerializer
    {
        /// <summary>
        /// Reads the element as the value itself, so the caller passes the property's element, not
        /// its parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.Subsystem GetSubsystem(this JsonElement element) => element.GetStringEnum<Torrinix.Actors.Devices.Selmelix.Subsystem>();
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.Subsystem GetSubsystem(this JsonElement element, string propertyName) => element.GetStringEnum<Torrinix.Actors.Devices.Selmelix.Subsystem>(propertyName);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.Subsystem? TryGetSubsystem(this JsonElement element, string propertyName) => element.TryGetStringEnum<Torrinix.Actors.Devices.Selmelix.Subsystem>(propertyName);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Subsystem> GetSubsystemArray(this JsonElement element) => element.GetStringEnumArray<Torrinix.Actors.Devices.Selmelix.Subsystem>();
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Subsystem> GetSubsystemArray(this JsonElement element, string propertyName) => element.GetStringEnumArray<Torrinix.Actors.Devices.Selmelix.Subsystem>(propertyName);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Subsystem>? TryGetSubsystemArray(this JsonElement element, string propertyName) => element.TryGetStringEnumArray<Torrinix.Actors.Devices.Selmelix.Subsystem>(propertyName);
    }
}
