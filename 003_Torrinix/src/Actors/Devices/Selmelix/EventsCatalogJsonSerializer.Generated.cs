/*
 * Extension methods that build EventsCatalog from JSON. The single-element overload calls the
 * JsonElement constructor. Every other overload hands that overload as a delegate to a shared JSON
 * helper, which either finds the named property or walks an array.
 */
using System.Runtime.CompilerServices;
using System.Collections.Immutable;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Text;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix
{
    public static class EventsCatalogJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EventsCatalog GetEventsCatalog(this JsonElement element) =>
            new (element);
        
        /// <summary>
        /// Looks up propertyName and converts the value found there through
        /// GetEventsCatalog(element).
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EventsCatalog GetEventsCatalog(this JsonElement element, string propertyName) =>
            element.GetObject<EventsCatalog>(propertyName, GetEventsCatalog);
        
        /// <summary>
        /// Same as the overload above, but goes through TryGetObject instead of GetObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EventsCatalog TryGetEventsCatalog(this JsonElement element, string propertyName) =>
            element.TryGetObject(propertyName, GetEventsCatalog);
        
        /// <summary>
        /// Each array item is turned into its own EventsCatalog by the single-element overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EventsCatalog> GetEventsCatalogArray(this JsonElement element) =>
            element.GetObjectArray(GetEventsCatalog);
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EventsCatalog> GetEventsCatalogArray(this JsonElement element, string propertyName) =>
            element.GetObjectArray(propertyName, GetEventsCatalog);
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EventsCatalog> TryGetEventsCatalogArray(this JsonElement element, string propertyName) =>
            element.TryGetObjectArray(propertyName, GetEventsCatalog);
    }
}
