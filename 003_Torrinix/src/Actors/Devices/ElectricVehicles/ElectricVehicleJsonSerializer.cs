using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.ElectricVehicles;

/// <summary>
/// Typed JSON serializer utility for <see cref="ElectricVehicle"/>.
/// </summary>
public static class ElectricVehicleJsonSerializer
{
    #region ELECTRIC VEHICLE MAPPINGS

    /// <summary>
    /// Deserializes a JSON object such as an element of an array into a <see cref="ElectricVehicle"/> instance.
    /// </summary>
    /// <param name="element">
    /// The JSON object that represents an <see cref="ElectricVehicle"/>.
    /// </param>
    /// <returns>
    /// An <see cref="ElectricVehicle"/> instance derived from the specified JSON object.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static ElectricVehicle GetElectricVehicle(this JsonElement element) => new (element);

    /// <summary>
    /// Deserializes a JSON array into a <see cref="IReadOnlyList{T}"/> of <see cref="ElectricVehicle"/> instances.
    /// </summary>
    /// <param name="element">
    /// The JSON array, which contains <see cref="ElectricVehicle"/> elements.
    /// </param>
    /// <returns>
    /// A read-only list of <see cref="ElectricVehicle"/> instances.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<ElectricVehicle> GetElectricVehicleArray(this JsonElement element) => element.GetObjectArray(GetElectricVehicle);

    /// <summary>
    /// Deserializes a JSON object into an instance of <see cref="ElectricVehicle"/> from
    /// the specified property of the current JsonElement.
    /// </summary>
    /// <param name="propertyName">
    /// The JSON property name whose value represents a <see cref="ElectricVehicle"/> node.
    /// </param>
    /// <returns>
    /// An instance of <see cref="ElectricVehicle"/> derived from the specified property.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static ElectricVehicle GetElectricVehicle(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetElectricVehicle);

    /// <summary>
    /// Deserializes a JSON array into a <see cref="IReadOnlyList{T}"/> of <see cref="ElectricVehicle"/> instances
    /// from the specified property of the current JsonElement.
    /// </summary>
    /// <param name="propertyName">
    /// The JSON property name whose value is a JSON array of <see cref="ElectricVehicle"/> nodes.
    /// </param>
    /// <returns>
    /// A read-only list of <see cref="ElectricVehicle"/> instances.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<ElectricVehicle> GetElectricVehicleArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetElectricVehicle);

    /// <summary>
    /// Safely deserializes a JSON object into an instance of <see cref="ElectricVehicle"/> from
    /// the specified property of the current JsonElement if the specified property exists.
    /// </summary>
    /// <param name="propertyName">
    /// The JSON property name whose value represents a <see cref="ElectricVehicle"/> node.
    /// </param>
    /// <returns>
    /// An instance of <see cref="ElectricVehicle"/> derived from the specified property
    /// when the specified property exists; otherwise <see langword="null"/>.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static ElectricVehicle? TryGetElectricVehicle(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetElectricVehicle);

    /// <summary>
    /// Safely deserializes a JSON array into a <see cref="IReadOnlyList{T}"/> of <see cref="ElectricVehicle"/> instances
    /// from the specified property of the current JsonElement if the specified property exists.
    /// </summary>
    /// <param name="propertyName">
    /// The JSON property name whose value is a JSON array of <see cref="ElectricVehicle"/> nodes.
    /// </param>
    /// <returns>
    /// A read-only list of <see cref="ElectricVehicle"/> instances when
    /// the specified property exists; otherwise <see langword="null"/>.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ElectricVehicle>? TryGetElectricVehicleArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetElectricVehicle);

    #endregion

    #region EV CONTROLLER MAPPINGS

    /// <summary>
    /// Deserializes a JSON object into an instance of <see cref="ElectricVehicleController"/> from
    /// the current JsonElement.
    /// </summary>
    /// <returns>
    /// An instance of <see cref="ElectricVehicleController"/> derived from the current JsonElement.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal static ElectricVehicleController GetElectricVehicleController(this JsonElement element) => new (element);

    #endregion
}
