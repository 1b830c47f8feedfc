/*
 * Extension methods that read VariableResultBase values from JsonElement objects and arrays. Each
 * named or array overload passes the element-only GetVariableResultBase to a shared reader as
 * allocator, so every value is built by the record's JSON constructor. Try overloads return
 * nullable results.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.Devices.Selmelix
{
#pragma warning disable CS0102

    public static partial class VariableResultBaseJsonSerializer
    {
        /// <summary>
        /// Uses the element as the object itself, with no property lookup.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static VariableResultBase GetVariableResultBase(this JsonElement element) => new(element);

        /// <summary>
        /// Looks up one named property and builds it with the allocator above.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static VariableResultBase GetVariableResultBase(this JsonElement element, string propertyName) => element.GetObject(propertyName: propertyName, allocator: GetVariableResultBase);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static VariableResultBase? TryGetVariableResultBase(this JsonElement element, string propertyName) => element.TryGetObject(propertyName: propertyName, allocator: GetVariableResultBase);

        /// <summary>
        /// Reads an array from the element itself rather than from a named property.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<VariableResultBase> GetVariableResultBaseArray(this JsonElement element) => element.GetObjectArray(allocator: GetVariableResultBase);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<VariableResultBase> GetVariableResultBaseArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName: propertyName, allocator: GetVariableResultBase);

        /// <summary>
        /// Nullable form of the named array read.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<VariableResultBase>? TryGetVariableResultBaseArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName: propertyName, allocator: GetVariableResultBase);
    }
}
