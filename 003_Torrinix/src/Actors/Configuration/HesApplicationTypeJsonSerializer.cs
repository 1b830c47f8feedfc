using System.CodeDom.Compiler;
using System.Collections.Frozen;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Configuration;

[GeneratedCode("Torrinix.Graph", "8.1.0.1")]
public static class HesApplicationTypeJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationType GetHesApplicationType(this JsonElement element)
    {
        return element.GetStringEnum<HesApplicationType>();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationType GetHesApplicationType(this JsonElement element, string propertyName)
    {
        return element.GetStringEnum<HesApplicationType>(propertyName);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationType? TryGetHesApplicationType(this JsonElement element, string propertyName)
    {
        return element.TryGetStringEnum<HesApplicationType>(propertyName);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationType> GetHesApplicationTypeArray(this JsonElement element)
    {
        return element.GetStringEnumArray<HesApplicationType>();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationType> GetHesApplicationTypeArray(this JsonElement element, string propertyName)
    {
        return element.GetStringEnumArray<HesApplicationType>(propertyName);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationType>? TryGetHesApplicationTypeArray(this JsonElement element, string propertyName)
    {
        return element.TryGetStringEnumArray<HesApplicationType>(propertyName);
    }
}
