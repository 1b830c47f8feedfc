/*
 * Extension methods that turn JSON elements into DigitalTwinTransactionState values, either
 * singly, by property name or as arrays. The single-element reader wraps the internal JSON
 * constructor. Every other method hands that reader as a delegate to a shared generic helper,
 * which does the property or array lookup.
 */
#pragma warning disable CS8669

using System.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix
{
    public static class DigitalTwinTransactionStateJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DigitalTwinTransactionState GetDigitalTwinTransactionState(
            this JsonElement element
        )
        {
            // Every overload below funnels into this one, so a change to how a single object is
            // parsed reaches all of them.
            return new DigitalTwinTransactionState(element);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DigitalTwinTransactionState GetDigitalTwinTransactionState(
            this JsonElement element, 
            string propertyName
        ) => element.GetObject<DigitalTwinTransactionState>(propertyName, GetDigitalTwinTransactionState);
        /// <summary>
        /// The Get and Try pairs differ only in the helper they call. The Try helpers return a
        /// nullable result, so callers must handle null.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DigitalTwinTransactionState? TryGetDigitalTwinTransactionState(
            this JsonElement element, 
            string propertyName
        ) => element.TryGetObject<DigitalTwinTransactionState>(propertyName, GetDigitalTwinTransactionState);
        /// <summary>
        /// This overload treats the element itself as the array; the next one reads the array under
        /// propertyName.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DigitalTwinTransactionState> GetDigitalTwinTransactionStateArray(
            this JsonElement element
        ) => element.GetObjectArray<DigitalTwinTransactionState>(GetDigitalTwinTransactionState);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DigitalTwinTransactionState> GetDigitalTwinTransactionStateArray(
            this JsonElement element, 
            string propertyName
        ) =>  element.GetObjectArray<DigitalTwinTransactionState>(propertyName, GetDigitalTwinTransactionState);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DigitalTwinTransactionState>? TryGetDigitalTwinTransactionStateArray(
            this JsonElement element, 
            string propertyName
        ) => element.TryGetObjectArray<DigitalTwinTransactionState>(propertyName, GetDigitalTwinTransactionState);
    }
}
