using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;
    /// <summary>
    /// System JsonElement Json Serializer
    /// </summary>
    public static class PhaseJsonSerializer
    {
        /// <summary>
        /// Converts a <c>System.Text.Json.JsonElement</c> into a <c>Phase</c> object.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Phase GetPhase(this JsonElement element)
            => element.GetStringEnum<Phase>();

        /// <summary>
        /// Converts a <c>System.Text.Json.JsonElement</c> into a <c>Phase</c> object.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Phase GetPhase(this JsonElement element, string propertyName)
            => element.GetStringEnum<Phase>(propertyName);
    
    
    /// <summary>
    /// Converts a <c>System.Text.Json.JsonElement</c> into a <c>Phase</c> object.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Phase? TryGetPhase(this JsonElement element, string propertyName)
        => element.TryGetStringEnum<Phase>(propertyName);

    /// <summary>
    /// Converts a <c>System.Text.Json.JsonElement</c> into a <c>Phase</c> object.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Phase> GetPhaseArray(this JsonElement element)
        => element.GetStringEnumArray<Phase>();

    /// <summary>
    /// Converts a <c>System.Text.Json.JsonElement</c> into a <c>Phase</c> object.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Phase> GetPhaseArray(this JsonElement element, string propertyName)
        => element.GetStringEnumArray<Phase>(propertyName);

    /// <summary>
    /// Converts a <c>System.Text.Json.JsonElement</c> into a <c>Phase</c> object.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Phase> TryGetPhaseArray(this JsonElement element, string propertyName)
        => element.TryGetStringEnumArray<Phase>(propertyName);
}
