/*
 * Reads EnergyDataInterval enum values that JSON stores as strings. Values can be read singly or
 * as arrays, from the element itself or from a named property. Every method forwards to a generic
 * string-enum helper with EnergyDataInterval as the type argument.
 */
using System.Text.Json;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary/>
public static class EnergyDataIntervalJsonSerializer
{
    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnergyDataInterval GetEnergyDataInterval(this JsonElement element)
    {
        // Without a property name, the element must itself be the JSON string value.
        return element.GetStringEnum<EnergyDataInterval>();
    }
    
    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnergyDataInterval GetEnergyDataInterval(this JsonElement element, string propertyName)
    {
        // The propertyName overloads read the named property of this object instead of the element
        // itself.
        return element.GetStringEnum<EnergyDataInterval>(propertyName);
    }
    
    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnergyDataInterval? TryGetEnergyDataInterval(this JsonElement element, string propertyName)
    {
        // Returns a nullable enum, so the caller has to handle a null result.
        return element.TryGetStringEnum<EnergyDataInterval>(propertyName);
    }
    
    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnergyDataInterval> GetEnergyDataIntervalArray(this JsonElement element)
    {
        return element.GetStringEnumArray<EnergyDataInterval>();
    }
    
    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnergyDataInterval> GetEnergyDataIntervalArray(this JsonElement element, string propertyName)
    {
        return element.GetStringEnumArray<EnergyDataInterval>(propertyName);
    }

    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnergyDataInterval> TryGetEnergyDataIntervalArray(this JsonElement element, string propertyName)
    {
        return element.TryGetStringEnumArray<EnergyDataInterval>(propertyName);
    }
}
