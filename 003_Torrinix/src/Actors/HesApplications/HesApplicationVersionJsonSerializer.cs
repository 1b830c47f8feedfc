/*
 * Extension methods that turn a JsonElement into HesApplicationVersion objects. The single-element
 * overload calls the type's JSON constructor, and the property and array overloads pass that
 * overload as a delegate to the generic GetObject, TryGetObject and GetObjectArray helpers, which
 * pick out the property or walk the array. An internal overload builds a
 * HesApplicationVersionController the same way.
 */
namespace Torrinix.Actors.HesApplications;

using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

/// <summary>
/// Provides serialization helpers for <see cref="HesApplicationVersion"/> and its controller.
/// </summary>
public static class HesApplicationVersionJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationVersion GetHesApplicationVersion(this JsonElement element) =>
        new(element);

    /// <summary>
    /// The method group resolves to the single-argument overload above, which the generic helper
    /// applies to the value found under propertyName.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationVersion GetHesApplicationVersion(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetHesApplicationVersion);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationVersion? TryGetHesApplicationVersion(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetHesApplicationVersion);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationVersion> GetHesApplicationVersionArray(this JsonElement element) =>
        element.GetObjectArray(GetHesApplicationVersion);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationVersion> GetHesApplicationVersionArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetHesApplicationVersion);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationVersion>? TryGetHesApplicationVersionArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetHesApplicationVersion);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal static HesApplicationVersionController GetHesApplicationVersionController(this JsonElement element) =>
        new(element);
}
