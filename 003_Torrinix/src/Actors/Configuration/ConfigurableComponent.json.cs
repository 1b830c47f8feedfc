/*
 * Extension methods on JsonElement that build ConfigurableComponent through its internal JSON
 * constructor, from the element itself, from a named property, or from an array, whether the array
 * is the element or sits under a property. The Try forms return nullable results for optional
 * data, while the others return non-nullable values. Each lambda is static, so no state is
 * captured per call.
 */
#nullable enable
namespace Torrinix.Actors.Configuration;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

public static class ConfigurableComponentJsonSerializer
{
    /// <summary>
    /// Treats the element itself as the component object; the "configuration" property inside it
    /// may be absent.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurableComponent GetConfigurableComponent(this JsonElement element) => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurableComponent GetConfigurableComponent(this JsonElement element, string propertyName) => element.GetObject(propertyName, static json => new ConfigurableComponent(json));

    /// <summary>
    /// Nullable result for an optional property, built with the same constructor as the required
    /// form.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurableComponent? TryGetConfigurableComponent(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, static json => new ConfigurableComponent(json));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConfigurableComponent> GetConfigurableComponentArray(this JsonElement element) => element.GetObjectArray(static json => new ConfigurableComponent(json));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConfigurableComponent> GetConfigurableComponentArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, static json => new ConfigurableComponent(json));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConfigurableComponent>? TryGetConfigurableComponentArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, static json => new ConfigurableComponent(json));
}
