/*
 * Extension methods that read ChargingProfilePurpose enum values from System.Text.Json elements,
 * either one value or a list. Each call goes to a generic string-enum helper from
 * Torrinix.Text.Json with the enum type fixed, so all parsing rules live in those helpers.
 */
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// JSON serialization extension methods for <see cref="ChargingProfilePurpose"/>.
/// </summary>
public static class ChargingProfilePurposeJsonSerializer
{
    /// <summary>
    /// Reads the element itself as the enum, through GetStringEnum, rather than one of its
    /// properties.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ChargingProfilePurpose GetChargingProfilePurpose(this global::System.Text.Json.JsonElement element)
        => element.GetStringEnum<ChargingProfilePurpose>();

    /// <summary>
    /// Looks up the named property of the element and reads its value as the enum.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ChargingProfilePurpose GetChargingProfilePurpose(this global::System.Text.Json.JsonElement element, string propertyName)
        => element.GetStringEnum<ChargingProfilePurpose>(propertyName);


    /// <summary>
    /// Does the same lookup as the property overload above but returns a nullable result. Which
    /// inputs give null is decided by TryGetStringEnum.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ChargingProfilePurpose? TryGetChargingProfilePurpose(this global::System.Text.Json.JsonElement element, string propertyName)
        => element.TryGetStringEnum<ChargingProfilePurpose>(propertyName);


    /// <summary>
    /// Reads the element itself as an array of enum values and returns them as a read-only list.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<ChargingProfilePurpose> GetChargingProfilePurposeArray(this global::System.Text.Json.JsonElement element)
        => element.GetStringEnumArray<ChargingProfilePurpose>();

    /// <summary>
    /// Reads the array held under the named property.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<ChargingProfilePurpose> GetChargingProfilePurposeArray(this global::System.Text.Json.JsonElement element, string propertyName)
        => element.GetStringEnumArray<ChargingProfilePurpose>(propertyName);

    /// <summary>
    /// Nullable counterpart of the property array overload. How null is handled comes from
    /// TryGetStringEnumArray.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<ChargingProfilePurpose>? TryGetChargingProfilePurposeArray(this global::System.Text.Json.JsonElement element, string propertyName)
        => element.TryGetStringEnumArray<ChargingProfilePurpose>(propertyName);
}
