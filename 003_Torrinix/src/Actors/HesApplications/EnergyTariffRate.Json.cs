using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Every overload builds the object through the JSON constructor of EnergyTariffRate, so a parsing
/// change belongs in that constructor rather than here. The TryGet variants carry no nullable
/// annotation on their return type, even though they hand off to TryGetObject and TryGetObjectArray
/// instead of the strict helpers. Callers should not assume a non-null result from them on a
/// missing property.
/// </summary>
public static class EnergyTariffRateJsonSerializer
{

    /// <summary>
    /// Deserializes from JSON (containing a single element with the given name)
    /// </summary>
    /// <param name="element"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnergyTariffRate GetEnergyTariffRate(this JsonElement element) => new EnergyTariffRate(element);

    /// <summary>
    /// Deserializes from JSON (containing a single element with the given name)
    /// </summary>
    /// <param name="element"></param>
    /// <param name="propertyName">Specifies the name of the element to extract from the given parent element</param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnergyTariffRate GetEnergyTariffRate(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetEnergyTariffRate);

    /// <summary>
    /// Deserializes from JSON (containing a single element with the given name)
    /// </summary>
    /// <param name="element"></param>
    /// <param name="propertyName">Specifies the name of the element to extract from the given parent element</param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnergyTariffRate TryGetEnergyTariffRate(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetEnergyTariffRate);

    /// <summary>
    /// Deserializes from a JSON array (containing the appropriate objects)
    /// </summary>
    /// <param name="element">JSON Array of objects</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnergyTariffRate> GetEnergyTariffRateArray(this JsonElement element) => element.GetObjectArray(GetEnergyTariffRate);

    /// <summary>
    /// Deserializes from a JSON array (containing the appropriate objects)
    /// </summary>
    /// <param name="element">JSON document, element of which should be an array </param>
    /// <param name="propertyName">Name of the array element (objects within array can have arbitrary names)</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnergyTariffRate> GetEnergyTariffRateArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetEnergyTariffRate);

    /// <summary>
    /// Tries to deserialize from a JSON array (containing the appropriate objects)
    /// </summary>
    /// <param name="element">JSON document, element of which should be an array </param>
    /// <param name="propertyName">Name of the array element (objects within array can have arbitrary names)</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnergyTariffRate> TryGetEnergyTariffRateArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetEnergyTariffRate);

}
