/*
 * Extension methods that read ChargingState values from System.Text.Json elements, each passing
 * the call to a generic string-enum reader in Torrinix.Text.Json with ChargingState as the type
 * argument. Each reader comes in forms for the element itself or for a named property, and for one
 * value or a list. The Try forms return a nullable result, while the Get forms do not. Every
 * method carries an aggressive-inlining hint, so the wrapper should cost little over calling the
 * generic reader directly.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Components
{
    public static class ChargingStateJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingState GetChargingState(this JsonElement element)
        {
            return element.GetStringEnum<ChargingState>();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingState GetChargingState(this JsonElement element, string propertyName)
        {
            return element.GetStringEnum<ChargingState>(propertyName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingState? TryGetChargingState(this JsonElement element, string propertyName)
        {
            return element.TryGetStringEnum<ChargingState>(propertyName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChargingState> GetChargingStateArray(this JsonElement element)
        {
            return element.GetStringEnumArray<ChargingState>();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChargingState> GetChargingStateArray(this JsonElement element, string propertyName)
        {
            return element.GetStringEnumArray<ChargingState>(propertyName);
        }

        /// <summary>
        /// Unlike the two array readers above, this one's result type is nullable, so callers must
        /// check it before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChargingState>? TryGetChargingStateArray(this JsonElement element, string propertyName)
        {
            return element.TryGetStringEnumArray<ChargingState>(propertyName);
        }
    }
}
