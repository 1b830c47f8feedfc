using System.Runtime.CompilerServices;
using System.Text.Json;

using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// JSON serialization extensions for HesApplicationCompensationType.
/// </summary>
public static class HesApplicationCompensationTypeJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationCompensationType GetHesApplicationCompensationType(this JsonElement element)
        => element.GetStringEnum<HesApplicationCompensationType>();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationCompensationType GetHesApplicationCompensationType(this JsonElement element, string propertyName)
        => element.GetStringEnum<HesApplicationCompensationType>(propertyName);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationCompensationType? TryGetHesApplicationCompensationType(this JsonElement element, string propertyName)
        => element.TryGetStringEnum<HesApplicationCompensationType>(propertyName);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationCompensationType> GetHesApplicationCompensationTypeArray(this JsonElement element)
        => element.GetStringEnumArray<HesApplicationCompensationType>();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationCompensationType> GetHesApplicationCompensationTypeArray(this JsonElement element, string propertyName)
        => element.GetStringEnumArray<HesApplicationCompensationType>(propertyName);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationCompensationType> TryGetHesApplicationCompensationTypeArray(this JsonElement element, string propertyName)
        => element.TryGetStringEnumArray<HesApplicationCompensationType>(propertyName);
}
