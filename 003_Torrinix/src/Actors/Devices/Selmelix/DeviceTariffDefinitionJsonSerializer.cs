/*
 * Extension methods that turn a JsonElement, a named property of one, or an array into
 * DeviceTariffDefinition instances. The parameterless GetDeviceTariffDefinition calls the record's
 * internal JSON constructor. Every other overload passes that method as the factory to the generic
 * GetObject, TryGetObject and array helpers, so the parsing rules live in that one constructor.
 */
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix
{
    public static class DeviceTariffDefinitionJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DeviceTariffDefinition GetDeviceTariffDefinition(this JsonElement element)
            => new DeviceTariffDefinition(element);

        /// <summary>
        /// The parameterless overload serves as the factory applied to the value found under
        /// propertyName.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DeviceTariffDefinition GetDeviceTariffDefinition(this JsonElement element, string propertyName)
            => element.GetObject<DeviceTariffDefinition>(propertyName, GetDeviceTariffDefinition);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DeviceTariffDefinition? TryGetDeviceTariffDefinition(this JsonElement element, string propertyName)
            => element.TryGetObject<DeviceTariffDefinition>(propertyName, GetDeviceTariffDefinition);

        /// <summary>
        /// Reads the element itself as the array; the overload after it first looks up
        /// propertyName.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DeviceTariffDefinition> GetDeviceTariffDefinitionArray(this JsonElement element)
            => element.GetObjectArray<DeviceTariffDefinition>(GetDeviceTariffDefinition);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DeviceTariffDefinition> GetDeviceTariffDefinitionArray(this JsonElement element, string propertyName)
            => element.GetObjectArray<DeviceTariffDefinition>(propertyName, GetDeviceTariffDefinition);

        /// <summary>
        /// Try forms declare nullable return types, unlike the Get forms.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DeviceTariffDefinition>? TryGetDeviceTariffDefinitionArray(this JsonElement element, string propertyName)
            => element.TryGetObjectArray<DeviceTariffDefinition>(propertyName, GetDeviceTariffDefinition);
    }
}
