using System.CodeDom.Compiler;
using System.Collections.Frozen;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Nodes;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Configuration;

[GeneratedCode("Torrinix.Graph", "8.1.0.1")]
public static class ConfigurableApplicationJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurableApplication GetConfigurableApplication(this JsonElement element)
    {
        return new ConfigurableApplication(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurableApplication GetConfigurableApplication(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetConfigurableApplication);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurableApplication? TryGetConfigurableApplication(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetConfigurableApplication);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConfigurableApplication> GetConfigurableApplicationArray(this JsonElement element)
    {
        return element.GetObjectArray(GetConfigurableApplication);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConfigurableApplication> GetConfigurableApplicationArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetConfigurableApplication);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConfigurableApplication>? TryGetConfigurableApplicationArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetConfigurableApplication);
    }
}
