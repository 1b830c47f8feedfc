/*
 * Adds JsonElement extension methods that build HomeEnergyMonitorDefinition records, in the same
 * shape as the configuration serializer. The bare-element overload calls the internal JSON
 * constructor, which reads the base fields and then the nested configuration. The named-property
 * and array overloads pass that overload as the converter to the generic Torrinix.Text.Json
 * helpers, which find the property or array and apply the converter to each object.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.HomeEnergyMonitor;

public static class HomeEnergyMonitorDefinitionJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HomeEnergyMonitorDefinition GetHomeEnergyMonitorDefinition(this JsonElement element)
        => new HomeEnergyMonitorDefinition(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HomeEnergyMonitorDefinition GetHomeEnergyMonitorDefinition(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, HomeEnergyMonitorDefinitionJsonSerializer.GetHomeEnergyMonitorDefinition);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HomeEnergyMonitorDefinition TryGetHomeEnergyMonitorDefinition(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, HomeEnergyMonitorDefinitionJsonSerializer.GetHomeEnergyMonitorDefinition);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HomeEnergyMonitorDefinition> GetHomeEnergyMonitorDefinitionArray(this JsonElement element) =>
        element.GetObjectArray(HomeEnergyMonitorDefinitionJsonSerializer.GetHomeEnergyMonitorDefinition);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HomeEnergyMonitorDefinition> GetHomeEnergyMonitorDefinitionArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, HomeEnergyMonitorDefinitionJsonSerializer.GetHomeEnergyMonitorDefinition);

    /// <summary>
    /// The Try form calls TryGetObjectArray, and that helper, not this method, decides how a
    /// missing property is treated.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HomeEnergyMonitorDefinition> TryGetHomeEnergyMonitorDefinitionArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, HomeEnergyMonitorDefinitionJsonSerializer.GetHomeEnergyMonitorDefinition);
}
