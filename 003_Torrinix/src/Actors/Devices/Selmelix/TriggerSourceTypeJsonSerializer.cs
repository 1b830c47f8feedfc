/*
 * Reads TriggerSourceType values from JSON strings by passing each call to the generic string-enum
 * helper of the same shape, with the type argument fixed.
 */
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// Overloads without propertyName read the element itself. Those with it look up a child
    /// property, and only those have Try forms.
    /// </summary>
    public static class TriggerSourceTypeJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static TriggerSourceType GetTriggerSourceType(this System.Text.Json.JsonElement element)
         => element.GetStringEnum<TriggerSourceType>();

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static TriggerSourceType GetTriggerSourceType(this System.Text.Json.JsonElement element, string propertyName)
         => element.GetStringEnum<TriggerSourceType>(propertyName);

        /// <summary>
        /// The nullable result lets TryGetStringEnum return null instead of an enum value.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static TriggerSourceType? TryGetTriggerSourceType(this System.Text.Json.JsonElement element, string propertyName)
         => element.TryGetStringEnum<TriggerSourceType>(propertyName);

        /// <summary>
        /// Reads element itself as a JSON array and converts each item through the string-enum
        /// helper.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<TriggerSourceType> GetTriggerSourceTypeArray(this System.Text.Json.JsonElement element)
         => element.GetStringEnumArray<TriggerSourceType>();

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<TriggerSourceType> GetTriggerSourceTypeArray(this System.Text.Json.JsonElement element, string propertyName)
         => element.GetStringEnumArray<TriggerSourceType>(propertyName);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<TriggerSourceType> TryGetTriggerSourceTypeArray(this System.Text.Json.JsonElement element, string propertyName)
         => element.TryGetStringEnumArray<TriggerSourceType>(propertyName);
    }
}
