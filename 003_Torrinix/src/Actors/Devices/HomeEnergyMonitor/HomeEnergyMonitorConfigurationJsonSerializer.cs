/*
 * Adds JsonElement extension methods that turn JSON into HomeEnergyMonitorConfiguration records.
 * The overload that takes only an element calls the internal JSON constructor, which makes that
 * constructor reachable from outside the assembly. Every other overload hands that overload as the
 * converter to a generic helper: GetObject, TryGetObject, GetObjectArray or TryGetObjectArray. The
 * helper decides how the named property or array is found and what happens when it is absent.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.HomeEnergyMonitor;

public static class HomeEnergyMonitorConfigurationJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HomeEnergyMonitorConfiguration GetHomeEnergyMonitorConfiguration(this JsonElement element)
        => new HomeEnergyMonitorConfiguration(element);

    /// <summary>
    /// Passes the single-element overload as a method group, so each object found under
    /// propertyName is built through the same constructor path.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HomeEnergyMonitorConfiguration GetHomeEnergyMonitorConfiguration(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, HomeEnergyMonitorConfigurationJsonSerializer.GetHomeEnergyMonitorConfiguration);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HomeEnergyMonitorConfiguration TryGetHomeEnergyMonitorConfiguration(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, HomeEnergyMonitorConfigurationJsonSerializer.GetHomeEnergyMonitorConfiguration);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HomeEnergyMonitorConfiguration> GetHomeEnergyMonitorConfigurationArray(this JsonElement element) =>
        element.GetObjectArray(HomeEnergyMonitorConfigurationJsonSerializer.GetHomeEnergyMonitorConfiguration);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HomeEnergyMonitorConfiguration> GetHomeEnergyMonitorConfigurationArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, HomeEnergyMonitorConfigurationJsonSerializer.GetHomeEnergyMonitorConfiguration);

    /// <summary>
    /// The Try form delegates to TryGetObjectArray, so how a missing property is treated is decided
    /// by that helper, not here.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HomeEnergyMonitorConfiguration> TryGetHomeEnergyMonitorConfigurationArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, HomeEnergyMonitorConfigurationJsonSerializer.GetHomeEnergyMonitorConfiguration);
}
