/*
 * Extension methods that read the Location enum from a JsonElement, each forwarding to a generic
 * string-enum helper with Location fixed as the type argument. There are three shapes, for both a
 * single value and an array: read the element itself, read a named property, or Try-read a named
 * property, whose nullable return type leaves room for no result.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix
{
    public static class LocationJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] 
        public static Location GetLocation(this JsonElement element) => element.GetStringEnum<Location>();

        [MethodImpl(MethodImplOptions.AggressiveInlining)] 
        public static Location GetLocation(this JsonElement element, string propertyName) => element.GetStringEnum<Location>(propertyName);

        [MethodImpl(MethodImplOptions.AggressiveInlining)] 
        public static Location? TryGetLocation(this JsonElement element, string propertyName) => element.TryGetStringEnum<Location>(propertyName);

        [MethodImpl(MethodImplOptions.AggressiveInlining)] 
        public static IReadOnlyList<Location> GetLocationArray(this JsonElement element) => element.GetStringEnumArray<Location>();

        [MethodImpl(MethodImplOptions.AggressiveInlining)] 
        public static IReadOnlyList<Location> GetLocationArray(this JsonElement element, string propertyName) => element.GetStringEnumArray<Location>(propertyName);

        [MethodImpl(MethodImplOptions.AggressiveInlining)] 
        public static IReadOnlyList<Location>? TryGetLocationArray(this JsonElement element, string propertyName) => element.TryGetStringEnumArray<Location>(propertyName);
    }
}
