/*
 * Reads ControlEarnings values from JsonElement input. Each overload ends at the ControlEarnings
 * constructor that takes a JsonElement, either by calling it directly or by passing the
 * single-element GetControlEarnings as the converter to the shared GetObject, TryGetObject and
 * array helpers.
 */
using System.Xml.Serialization;
using System.Text.Json;
using System.Collections.Generic;

using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Controls
{
    /// <summary>
    /// Extension methods to read <see cref="ControlEarnings"/> instances from JSON elements.
    /// </summary>
    public static class ControlEarningsJsonSerializer
    {
        /// <summary>
        /// Base conversion that the other overloads pass as a method group; it wraps the element it
        /// is given, not a named child.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ControlEarnings GetControlEarnings(this JsonElement element) => new ControlEarnings(element);

        /// <summary>
        /// Hands the lookup of propertyName to GetObject, with the overload above as the converter.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ControlEarnings GetControlEarnings(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetControlEarnings);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ControlEarnings TryGetControlEarnings(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetControlEarnings);

        /// <summary>
        /// Treats element itself as the array, each item converted through the single-element
        /// overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ControlEarnings> GetControlEarningsArray(this JsonElement element) => element.GetObjectArray(GetControlEarnings);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ControlEarnings> GetControlEarningsArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetControlEarnings);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ControlEarnings> TryGetControlEarningsArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetControlEarnings);
    }
}
