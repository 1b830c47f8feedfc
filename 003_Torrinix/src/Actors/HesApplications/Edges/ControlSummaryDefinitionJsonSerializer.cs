using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications.Edges;

/// <summary>
/// Provides serialization extensions for use with <see cref="System.Text.Json.JsonSerializer"/>
/// methods in the extraction of <see cref="ControlSummaryDefinition"/> or array of <see cref="ControlSummaryDefinition"/> types.
/// </summary>
public static class ControlSummaryDefinitionJsonSerializer
{
    /// <summary>
    /// Extracts a <see cref="ControlSummaryDefinition"/> instance from a parent <see cref="JsonElement"/> instance.
    /// </summary>
    /// <param name="element">The parent <see cref="JsonElement"/> reference type instance that might contain a <see cref="ControlSummaryDefinition"/> instance.</param>
    /// <returns>A <see cref="ControlSummaryDefinition"/> instance, or null parameter.</returns>
    /// <remarks>Uses the JsonElement instance non property constructor overload.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlSummaryDefinition? GetControlSummaryDefinition(this JsonElement element) => new ControlSummaryDefinition(element);

    /// <summary>
    /// Extracts a <see cref="ControlSummaryDefinition"/> instance from a parent <see cref="JsonElement"/> instance.
    /// </summary>
    /// <param name="element">The parent <see cref="JsonElement"/> reference type instance that might contain a <see cref="ControlSummaryDefinition"/> instance.</param>
    /// <param name="propertyName">The case-sensitive name of the property to look for.</param>
    /// <returns>A <see cref="ControlSummaryDefinition"/> instance, or null parameter.</returns>
    /// <remarks>Uses the JsonElement instance non property constructor overload.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlSummaryDefinition? GetControlSummaryDefinition(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetControlSummaryDefinition);

    /// <summary>
    /// Extracts a <see cref="ControlSummaryDefinition"/> instance from a parent <see cref="JsonElement"/> instance.
    /// </summary>
    /// <param name="element">The parent <see cref="JsonElement"/> reference type instance that might contain a <see cref="ControlSummaryDefinition"/> instance.</param>
    /// <param name="propertyName">The case-sensitive name of the property to look for.</param>
    /// <returns>A <see cref="ControlSummaryDefinition"/> instance, or null parameter.</returns>
    /// <remarks>Uses the JsonElement instance non property constructor overload.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlSummaryDefinition? TryGetControlSummaryDefinition(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetControlSummaryDefinition);

    /// <summary>
    /// Extracts an array of <see cref="ControlSummaryDefinition"/> instances from a parent <see cref="JsonElement"/> instance.
    /// </summary>
    /// <param name="element">The parent <see cref="JsonElement"/> reference type parameter to try and extract one or more member instances from.</param>
    /// <returns>A <see cref="IReadOnlyList{ControlSummaryDefinition}"/> instance, or null parameter.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlSummaryDefinition>? GetControlSummaryDefinitionArray(this JsonElement element) => element.GetObjectArray(GetControlSummaryDefinition!);

    /// <summary>
    /// Extracts an array of <see cref="ControlSummaryDefinition"/> instances from a parent <see cref="JsonElement"/> instance.
    /// </summary>
    /// <param name="element">The parent <see cref="JsonElement"/> reference type parameter to try and extract one or more member instances from.</param>
    /// <param name="propertyName">The case-sensitive name of the property to look for.</param>
    /// <returns>A <see cref="IReadOnlyList{ControlSummaryDefinition}"/> instance, or null parameter.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlSummaryDefinition>? GetControlSummaryDefinitionArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetControlSummaryDefinition!);

    /// <summary>
    /// Extracts an array of <see cref="ControlSummaryDefinition"/> instances from a parent <see cref="JsonElement"/> instance.
    /// </summary>
    /// <param name="element">The parent <see cref="JsonElement"/> reference type instance that might contain one or more <see cref="ControlSummaryDefinition"/> instances.</param>
    /// <param name="propertyName">The case-sensitive name of the property to look for.</param>
    /// <returns>A <see cref="IReadOnlyList{ControlSummaryDefinition}"/> instance, or null parameter.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlSummaryDefinition>? TryGetControlSummaryDefinitionArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetControlSummaryDefinition!);
}
