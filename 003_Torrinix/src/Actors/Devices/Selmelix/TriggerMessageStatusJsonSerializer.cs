/*
 * Extension methods that read TriggerMessageStatus values from JSON. Each one forwards in a single
 * line to a generic string-enum helper with TriggerMessageStatus as the type argument, so the
 * parsing rules live in those helpers.
 */
#pragma warning disable IDE0130
#nullable enable
#pragma warning restore IDE0130

using Torrinix.Actors.Devices.Selmelix;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix
{
    public static class TriggerMessageStatusJsonSerializer 
    {
        /// <summary>
        /// The overload without a name converts the element itself, which suits array items or
        /// values that have already been looked up.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static TriggerMessageStatus GetTriggerMessageStatus(this JsonElement element)
              => element.GetStringEnum<TriggerMessageStatus>();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static TriggerMessageStatus GetTriggerMessageStatus(this JsonElement element, string propertyName)
              => element.GetStringEnum<TriggerMessageStatus>(propertyName);
        /// <summary>
        /// The nullable return type is the only difference from the Get overload above that the
        /// signatures show.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static TriggerMessageStatus? TryGetTriggerMessageStatus(this JsonElement element, string propertyName)
              => element.TryGetStringEnum<TriggerMessageStatus>(propertyName);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<TriggerMessageStatus> GetTriggerMessageStatusArray(this JsonElement element)
              => element.GetStringEnumArray<TriggerMessageStatus>();
        /// <summary>
        /// Reads the list found under propertyName, while the overload above reads the element
        /// itself as the list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<TriggerMessageStatus> GetTriggerMessageStatusArray(this JsonElement element, string propertyName)
              => element.GetStringEnumArray<TriggerMessageStatus>(propertyName);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<TriggerMessageStatus> TryGetTriggerMessageStatusArray(this JsonElement element, string propertyName)
              => element.TryGetStringEnumArray<TriggerMessageStatus>(propertyName);
    }
}
