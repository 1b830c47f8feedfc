using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Serializer for <see cref="ApplicationExecutionStatus"/>.
/// </summary>
public static class ApplicationExecutionStatusJsonSerializer
{
    /// <summary>
    /// Gets a <see cref="ApplicationExecutionStatus"/> from a <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to read.</param>
    /// <returns>Returns a <see cref="ApplicationExecutionStatus"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static ApplicationExecutionStatus GetApplicationExecutionStatus(this JsonElement element) => element.GetStringEnum<ApplicationExecutionStatus>();
    /// <summary>
    /// Gets a <see cref="ApplicationExecutionStatus"/> from a <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to read.</param>
    /// <param name="propertyName">Name of the property to fetch.</param>
    /// <returns>Returns a <see cref="ApplicationExecutionStatus"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static ApplicationExecutionStatus GetApplicationExecutionStatus(this JsonElement element, string propertyName) => element.GetStringEnum<ApplicationExecutionStatus>(propertyName);

    /// <summary>
    /// Gets a <see cref="ApplicationExecutionStatus"/> from a <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to read.</param>
    /// <param name="propertyName">Name of the property to fetch.</param>
    /// <returns>Returns a <see cref="ApplicationExecutionStatus"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static ApplicationExecutionStatus? TryGetApplicationExecutionStatus(this JsonElement element, string propertyName) => element.TryGetStringEnum<ApplicationExecutionStatus>(propertyName);

    /// <summary>
    /// Gets a collection of <see cref="ApplicationExecutionStatus"/> from a <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to read.</param>
    /// <returns>Returns a collection of <see cref="ApplicationExecutionStatus"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<ApplicationExecutionStatus> GetApplicationExecutionStatusArray(this JsonElement element) => element.GetStringEnumArray<ApplicationExecutionStatus>();
    /// <summary>
    /// Gets a collection of <see cref="ApplicationExecutionStatus"/> from a <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to read.</param>
    /// <param name="propertyName">Name of the property to fetch.</param>
    /// <returns>Returns a collection of <see cref="ApplicationExecutionStatus"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<ApplicationExecutionStatus> GetApplicationExecutionStatusArray(this JsonElement element, string propertyName) => element.GetStringEnumArray<ApplicationExecutionStatus>(propertyName);

    /// <summary>
    /// Gets a collection of <see cref="ApplicationExecutionStatus"/> from a <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to read.</param>
    /// <param name="propertyName">Name of the property to fetch.</param>
    /// <returns>Returns a collection of <see cref="ApplicationExecutionStatus"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<ApplicationExecutionStatus>? TryGetApplicationExecutionStatusArray(this JsonElement element, string propertyName) => element.TryGetStringEnumArray<ApplicationExecutionStatus>(propertyName);
}
