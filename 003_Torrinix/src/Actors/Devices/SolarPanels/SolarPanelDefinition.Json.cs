/*
 * Builds SolarPanelDefinition records from System.Text.Json elements. The one-argument
 * GetSolarPanelDefinition calls the record's internal JSON constructor. Every other overload hands
 * that method to a generic object helper as the per-item factory, so single, optional and list
 * reads all construct each record the same way.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Actors.Devices.SolarPanels;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.SolarPanels;
public static class SolarPanelDefinitionJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelDefinition GetSolarPanelDefinition(this JsonElement element)
    {
        return new SolarPanelDefinition(element);
    }

    /// <summary>
    /// The GetSolarPanelDefinition method group serves as the factory for the named property's
    /// value. That value is therefore parsed by the record's JSON constructor, just as a bare
    /// element is.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelDefinition GetSolarPanelDefinition(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetSolarPanelDefinition);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelDefinition? TryGetSolarPanelDefinition(this JsonElement element, string propertyName)
    {
        return element.TryGetObject<SolarPanelDefinition>(propertyName, GetSolarPanelDefinition);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelDefinition> GetSolarPanelDefinitionArray(this JsonElement element)
    {
        return (IReadOnlyList<SolarPanelDefinition>)element.GetObjectArray(GetSolarPanelDefinition);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelDefinition> GetSolarPanelDefinitionArray(this JsonElement element, string propertyName)
    {
        return (IReadOnlyList<SolarPanelDefinition>)element.GetObjectArray(propertyName, GetSolarPanelDefinition);
    }

    /// <summary>
    /// Unlike the plain list reader, this one declares a nullable list, so callers must handle a
    /// null from the Try helper.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelDefinition>? TryGetSolarPanelDefinitionArray(this JsonElement element, string propertyName)
    {
        return (IReadOnlyList<SolarPanelDefinition>?)element.TryGetObjectArray<SolarPanelDefinition>(propertyName, GetSolarPanelDefinition);
    }
}
