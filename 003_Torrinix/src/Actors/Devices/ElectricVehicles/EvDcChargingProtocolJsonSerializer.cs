using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.ElectricVehicles;

/// <summary>
/// Maps EvDcChargingProtocol values carried as JSON strings rather than numbers. The Get methods
/// throw when the value or property is missing or does not match an enum name. The TryGet methods
/// return null for an absent property, so callers can tell a missing protocol from a present one.
/// Array variants return a read-only list with one entry per array element, in array order. Reading
/// and writing must agree on the string form: ElectricVehicleMetadata writes this value with
/// WriteStringEnum, so any change to how names are produced here has to be matched there, or
/// round-tripped documents stop parsing.
/// </summary>
public static class EvDcChargingProtocolJsonSerializer
{
    /// <summary>
    /// Deserializes the current JsonElement into an instance of <see cref="EvDcChargingProtocol"/>.
    /// </summary>
    /// <returns>
    /// An instance of <see cref="EvDcChargingProtocol"/> or throws if the value is not the expected type.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EvDcChargingProtocol GetEvDcChargingProtocol(this JsonElement element) => element.GetStringEnum<EvDcChargingProtocol>();

    /// <summary>
    /// Safely deserializes a property value of the current JsonElement into an instance
    /// of <see cref="EvDcChargingProtocol"/> from the specified property.
    /// </summary>
    /// <param name="propertyName">
    /// The property name whose value represents an instance of <see cref="EvDcChargingProtocol"/>.
    /// </param>
    /// <returns>
    /// An instance of <see cref="EvDcChargingProtocol"/> derived from the specified property or throws if the property is absent or not the expected type.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EvDcChargingProtocol GetEvDcChargingProtocol(this JsonElement element, string propertyName) => element.GetStringEnum<EvDcChargingProtocol>(propertyName);

    /// <summary>
    /// Safely deserializes a property value of the current JsonElement into an instance
    /// of <see cref="EvDcChargingProtocol"/> from the specified property if the specified property exists.
    /// </summary>
    /// <param name="propertyName">
    /// The property name whose value represents a <see cref="EvDcChargingProtocol"/> string.
    /// </param>
    /// <returns>
    /// An instance of <see cref="EvDcChargingProtocol"/> derived from the specified property
    /// when the specified property exists; otherwise <see langword="null"/>.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EvDcChargingProtocol? TryGetEvDcChargingProtocol(this JsonElement element, string propertyName) => element.TryGetStringEnum<EvDcChargingProtocol>(propertyName);

    /// <summary>
    /// Safely deserializes a JSON array into a <see cref="IReadOnlyList{T}"/> of <see cref="EvDcChargingProtocol"/> instances.
    /// </summary>
    /// <param name="element">
    /// The JSON array, which contains <see cref="EvDcChargingProtocol"/> instance elements.
    /// </param>
    /// <returns>
    /// A read-only list of <see cref="EvDcChargingProtocol"/> instances.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EvDcChargingProtocol> GetEvDcChargingProtocolArray(this JsonElement element) => element.GetStringEnumArray<EvDcChargingProtocol>();

    /// <summary>
    /// Safely deserializes a JSON array into a <see cref="IReadOnlyList{T}"/> of <see cref="EvDcChargingProtocol"/> instances
    /// from the specified property of the current JsonElement.
    /// </summary>
    /// <param name="propertyName">
    /// The JSON property name whose value is a JSON array of <see cref="EvDcChargingProtocol"/> elements.
    /// </param>
    /// <returns>
    /// A read-only list of <see cref="EvDcChargingProtocol"/> instances.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EvDcChargingProtocol> GetEvDcChargingProtocolArray(this JsonElement element, string propertyName) => element.GetStringEnumArray<EvDcChargingProtocol>(propertyName);

    /// <summary>
    /// Safely deserializes a JSON array into a <see cref="IReadOnlyList{T}"/> of <see cref="EvDcChargingProtocol"/> instances
    /// from the specified property of the current JsonElement if the specified property exists.
    /// </summary>
    /// <param name="propertyName">
    /// The JSON property name whose value is a JSON array of <see cref="EvDcChargingProtocol"/> elements.
    /// </param>
    /// <returns>
    /// A read-only list of <see cref="EvDcChargingProtocol"/> instances when
    /// the specified property exists; otherwise <see langword="null"/>.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EvDcChargingProtocol>? TryGetEvDcChargingProtocolArray(this JsonElement element, string propertyName) => element.TryGetStringEnumArray<EvDcChargingProtocol>(propertyName);
}
