/*
 * Extension methods on JsonElement that build ConfigurationRequest values. The overload that takes
 * only the element calls the record's JSON constructor directly. Every other overload passes that
 * overload as the per-object factory to a Torrinix.Text.Json helper, which finds a named property,
 * an optional property or an array.
 */
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Requests;

public static class ConfigurationRequestJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurationRequest GetConfigurationRequest(this JsonElement element) => new ConfigurationRequest(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurationRequest GetConfigurationRequest(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetConfigurationRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurationRequest? TryGetConfigurationRequest(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetConfigurationRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConfigurationRequest> GetConfigurationRequestArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetConfigurationRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConfigurationRequest> GetConfigurationRequestArray(this JsonElement element) => element.GetObjectArray(GetConfigurationRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConfigurationRequest>? TryGetConfigurationRequestArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetConfigurationRequest);

}
