using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.HesApplications.Configurations;

/// <summary>
/// Provides methods to get <see cref="EnrollmentState">EnrollmentState(s)</see> from a <see cref="JsonElement"/>.
/// </summary>
public static class EnrollmentStateJsonSerializer
{
    /// <summary>
    /// Gets an <see cref="EnrollmentState"/> from the element.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to get from.</param>
    /// <returns>The <see cref="EnrollmentState"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnrollmentState GetEnrollmentState(this JsonElement element)
    {
        // EnrollmentState is read from its string form, matching how the other enum helpers in
        // this namespace parse values.
        return element.GetStringEnum<EnrollmentState>();
    }

    /// <summary>
    /// Gets an <see cref="EnrollmentState"/> from the element's property.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the property.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The <see cref="EnrollmentState"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnrollmentState GetEnrollmentState(this JsonElement element, string propertyName)
    {
        // This reads the named property and parses it as an EnrollmentState string.
        return element.GetStringEnum<EnrollmentState>(propertyName);
    }

    /// <summary>
    /// Tries to get an <see cref="EnrollmentState"/> from the element's property.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the property.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The <see cref="EnrollmentState"/>, or <c>null</c> when not found.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnrollmentState? TryGetEnrollmentState(this JsonElement element, string propertyName)
    {
        // A missing property yields null, which keeps an absent state distinct from the enum's
        // zero member.
        return element.TryGetStringEnum<EnrollmentState>(propertyName);
    }

    /// <summary>
    /// Gets a read-only list of <see cref="EnrollmentState"/> from the element.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the array.</param>
    /// <returns>The read-only list of <see cref="EnrollmentState"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnrollmentState> GetEnrollmentStateArray(this JsonElement element)
    {
        // Each item in the array is parsed as an EnrollmentState string.
        return element.GetStringEnumArray<EnrollmentState>();
    }

    /// <summary>
    /// Gets a read-only list of <see cref="EnrollmentState"/> from the element's property.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the array.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The read-only list of <see cref="EnrollmentState"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnrollmentState> GetEnrollmentStateArray(this JsonElement element, string propertyName)
    {
        // This reads the named property as an array of EnrollmentState strings.
        return element.GetStringEnumArray<EnrollmentState>(propertyName);
    }

    /// <summary>
    /// Tries to get a read-only list of <see cref="EnrollmentState"/> from the element's property.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the array.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The read-only list of <see cref="EnrollmentState"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnrollmentState> TryGetEnrollmentStateArray(this JsonElement element, string propertyName)
    {
        // The declared return type is non-nullable, so this Try form is not declared to return
        // null for a missing property.
        return element.TryGetStringEnumArray<EnrollmentState>(propertyName);
    }
}
