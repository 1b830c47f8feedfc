/*
 * Extension methods that turn a JsonElement into OptimizerApplicationConfiguration values, for the
 * element itself, a named property or an array, with Try variants returning nullable results. They
 * are the public route to the record's internal JSON constructor.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix
{
    public static class OptimizerApplicationConfigurationJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] 
        public static OptimizerApplicationConfiguration GetOptimizerApplicationConfiguration(this JsonElement element) => new (element);

        /// <summary>
        /// The single-element overload is passed as the converter, so the generic helper works out
        /// the target element and each object is then built by the internal JSON constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)] 
        public static OptimizerApplicationConfiguration GetOptimizerApplicationConfiguration(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetOptimizerApplicationConfiguration);

        [MethodImpl(MethodImplOptions.AggressiveInlining)] 
        public static OptimizerApplicationConfiguration? TryGetOptimizerApplicationConfiguration(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetOptimizerApplicationConfiguration);

        /// <summary>
        /// The array forms reuse the same converter for every item and return a read-only list.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)] 
        public static IReadOnlyList<OptimizerApplicationConfiguration> GetOptimizerApplicationConfigurationArray(this JsonElement element) => element.GetObjectArray(GetOptimizerApplicationConfiguration);

        [MethodImpl(MethodImplOptions.AggressiveInlining)] 
        public static IReadOnlyList<OptimizerApplicationConfiguration> GetOptimizerApplicationConfigurationArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetOptimizerApplicationConfiguration);

        [MethodImpl(MethodImplOptions.AggressiveInlining)] 
        public static IReadOnlyList<OptimizerApplicationConfiguration>? TryGetOptimizerApplicationConfigurationArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetOptimizerApplicationConfiguration);
    }
}
