using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// Extension methods for deserializing <see cref="TriggerReason"/> enums from JSON.
/// </summary>
public static class TriggerReasonJsonSerializer
{
    /// <summary>
    /// Gets a <see cref="TriggerReason"/> enum value from the current JSON element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TriggerReason GetTriggerReason(this JsonElement element)
        => element.GetStringEnum<TriggerReason>();

    /// <summary>
    /// Gets a <see cref="TriggerReason"/> enum value from a property of the current JSON element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TriggerReason GetTriggerReason(this JsonElement element, string propertyName)
        => element.GetStringEnum<TriggerReason>(propertyName);

    /// <summary>
    /// Tries to get a <see cref="TriggerReason"/> enum value from a property of the current JSON element.
    /// Returns <c>null</c> if the property is missing, null, or an invalid string.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TriggerReason? TryGetTriggerReason(this JsonElement element, string propertyName)
        => element.TryGetStringEnum<TriggerReason>(propertyName);

    /// <summary>
    /// Gets an array of <see cref="TriggerReason"/> enum values from the current JSON element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TriggerReason> GetTriggerReasonArray(this JsonElement element)
        => element.GetStringEnumArray<TriggerReason>();

    /// <summary>
    /// Gets an array of <see cref="TriggerReason"/> enum values from a property of the current JSON element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TriggerReason> GetTriggerReasonArray(this JsonElement element, string propertyName)
        => element.GetStringEnumArray<TriggerReason>(propertyName);

    /// <summary>
    /// Tries to get an array of <see cref="TriggerReason"/> enum values from a property of the current JSON element.
    /// Returns <c>null</c> if the property is missing, null, or not an array.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TriggerReason> TryGetTriggerReasonArray(this JsonElement element, string propertyName)
        => element.TryGetStringEnumArray<TriggerReason>(propertyName);
}
