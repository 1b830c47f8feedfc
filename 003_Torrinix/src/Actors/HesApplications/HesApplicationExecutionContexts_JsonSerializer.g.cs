using System.Runtime.CompilerServices;
using System.Text.Json;

using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// JSON serialization extensions for HesApplicationExecutionContexts.
/// </summary>
public static class HesApplicationExecutionContextsJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationExecutionContexts GetHesApplicationExecutionContexts(this JsonElement element)
        => element.GetStringEnum<HesApplicationExecutionContexts>();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationExecutionContexts GetHesApplicationExecutionContexts(this JsonElement element, string propertyName)
        => element.GetStringEnum<HesApplicationExecutionContexts>(propertyName);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationExecutionContexts? TryGetHesApplicationExecutionContexts(this JsonElement element, string propertyName)
        => element.TryGetStringEnum<HesApplicationExecutionContexts>(propertyName);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationExecutionContexts> GetHesApplicationExecutionContextsArray(this JsonElement element)
        => element.GetStringEnumArray<HesApplicationExecutionContexts>();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationExecutionContexts> GetHesApplicationExecutionContextsArray(this JsonElement element, string propertyName)
        => element.GetStringEnumArray<HesApplicationExecutionContexts>(propertyName);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationExecutionContexts> TryGetHesApplicationExecutionContextsArray(this JsonElement element, string propertyName)
        => element.TryGetStringEnumArray<HesApplicationExecutionContexts>(propertyName);
}
