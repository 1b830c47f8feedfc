using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.HesApplications.Configurations;

/// <summary>
/// Provides methods to get <see cref="HesAccessStates">HesAccessStates(s)</see> from a <see cref="JsonElement"/>.
/// </summary>
public static class HesAccessStatesJsonSerializer
{
    /// <summary>
    /// Gets a <see cref="HesAccessStates"/> from the element.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to get from.</param>
    /// <returns>The <see cref="HesAccessStates"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesAccessStates GetHesAccessStates(this JsonElement element)
    {
        // The enum is read from a JSON string, not a number, so a numeric token is handed to
        // GetStringEnum as is. Whatever that helper does with it determines the result.
        return element.GetStringEnum<HesAccessStates>();
    }

    /// <summary>
    /// Gets a <see cref="HesAccessStates"/> from the element's property.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the property.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The <see cref="HesAccessStates"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesAccessStates GetHesAccessStates(this JsonElement element, string propertyName)
    {
        // The property is read by exact name and parsed the same way as the single-element
        // overload.
        return element.GetStringEnum<HesAccessStates>(propertyName);
    }

    /// <summary>
    /// Tries to get a <see cref="HesAccessStates"/> from the element's property.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the property.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The <see cref="HesAccessStates"/>, or <c>null</c> when not found.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesAccessStates? TryGetHesAccessStates(this JsonElement element, string propertyName)
    {
        // A missing property gives null instead of a default enum value. This lets callers tell
        // "absent" apart from the enum's zero member.
        return element.TryGetStringEnum<HesAccessStates>(propertyName);
    }

    /// <summary>
    /// Gets a read-only list of <see cref="HesAccessStates"/> from the element.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the array.</param>
    /// <returns>The read-only list of <see cref="HesAccessStates"/>.</returns>
    /// <remarks>
    /// Note that the array has to contain only objects of type <see cref="HesAccessStates" /> for this method to be used.
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesAccessStates> GetHesAccessStatesArray(this JsonElement element)
    {
        // Every array item must be an enum string, as the remarks say. A mixed array is handled
        // however GetStringEnumArray handles it.
        return element.GetStringEnumArray<HesAccessStates>();
    }

    /// <summary>
    /// Gets a read-only list of <see cref="HesAccessStates"/> from the element's property.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the array.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The read-only list of <see cref="HesAccessStates"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesAccessStates> GetHesAccessStatesArray(this JsonElement element, string propertyName)
    {
        // This reads the named property as an array of enum strings.
        return element.GetStringEnumArray<HesAccessStates>(propertyName);
    }

    /// <summary>
    /// Tries to get a read-only list of <see cref="HesAccessStates"/> from the element's property.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the array.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The read-only list of <see cref="HesAccessStates"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesAccessStates> TryGetHesAccessStatesArray(this JsonElement element, string propertyName)
    {
        // The return type is declared non-nullable even though this is a Try method, unlike
        // TryGetHesAccessStates. Callers should not rely on a null result to detect a missing
        // property.
        return element.TryGetStringEnumArray<HesAccessStates>(propertyName);
    }
}
