/*
 * Gives JsonElement extension readers for EnergyStorageSystem. The element-only
 * GetEnergyStorageSystem builds the record through its JSON constructor. Every other reader passes
 * that method as the per-item factory to a generic object helper, for named, optional or array
 * values.
 */
#nullable enable

namespace Torrinix.Actors.Devices.Selmelix.Components;

using System.Text.Json;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

public static class EnergyStorageSystemJsonSerializer
{
    /// <summary>
    /// Within these readers, this is the only direct call to the internal JSON constructor; the
    /// rest reach it through this method group.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static EnergyStorageSystem GetEnergyStorageSystem (this JsonElement element) => new EnergyStorageSystem (element);

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static EnergyStorageSystem GetEnergyStorageSystem (this JsonElement element, string propertyName) => element.GetObject (propertyName, GetEnergyStorageSystem);

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static EnergyStorageSystem? TryGetEnergyStorageSystem (this JsonElement element, string propertyName) => element.TryGetObject (propertyName, GetEnergyStorageSystem);

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnergyStorageSystem> GetEnergyStorageSystemArray (this JsonElement element) => element.GetObjectArray (GetEnergyStorageSystem);

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnergyStorageSystem> GetEnergyStorageSystemArray (this JsonElement element, string propertyName) => element.GetObjectArray (propertyName, GetEnergyStorageSystem);

    /// <summary>
    /// The Try array form still returns a non-nullable list.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnergyStorageSystem> TryGetEnergyStorageSystemArray (this JsonElement element, string propertyName) => element.TryGetObjectArray (propertyName, GetEnergyStorageSystem);

}
