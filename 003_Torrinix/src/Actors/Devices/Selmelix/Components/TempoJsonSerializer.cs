using Torrinix.Text.Json;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Components;

/// <summary>
/// Static extension class providing JSON serialization/deserialization methods for <see cref="Tempo"/> objects.
/// Extends <see cref="JsonElement"/> for deserializing Tempo data from IEEE 2030.5 compliant JSON responses.
/// </summary>
public static class TempoJsonSerializer
{
    #region Get

    /// <summary>
    /// Deserializes a <see cref="Tempo"/> object from a JSON element.
    /// </summary>
    /// <param name="element">The JSON element containing Tempo data</param>
    /// <returns>A <see cref="Tempo"/> object with values from the JSON element</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Tempo GetTempo(this JsonElement element)
    {
        // The Tempo constructor taking a JsonElement does all field reading; this overload adds no
        // lookup, so the element passed must already be the Tempo object itself, not its parent.
        return new Tempo(element);
    }

    /// <summary>
    /// Deserializes a <see cref="Tempo"/> object from a JSON element that contains the specified property.
    /// </summary>
    /// <param name="element">The JSON element containing the Tempo property</param>
    /// <param name="propertyName">The name of the property containing the Tempo object</param>
    /// <returns>A <see cref="Tempo"/> object from the specified property</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Tempo GetTempo(this JsonElement element, string propertyName)
    {
        // The lambda is static so it captures nothing and no closure is allocated per call; it
        // hands the located child element straight to GetTempo.
        return element.GetObject<Tempo>(propertyName, static inner => inner.GetTempo());
    }

    #endregion

    #region TryGet (Nullable)

    /// <summary>
    /// Attempts to extract a <see cref="Tempo"/> object from a JSON element property.
    /// </summary>
    /// <param name="element">The JSON element to examine for the Tempo property</param>
    /// <param name="propertyName">The name of the property to extract</param>
    /// <returns>A <see cref="Tempo"/> object if the property exists and contains valid data; otherwise, <c>null</c></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Tempo? TryGetTempo(this JsonElement element, string propertyName)
    {
        // Returns null rather than throwing when the lookup helper finds nothing, so callers must
        // handle a missing Tempo explicitly.
        return element.TryGetObject<Tempo>(propertyName, static inner => inner.GetTempo());
    }

    #endregion

    #region GetArray (Non-Nullable)

    /// <summary>
    /// Deserializes an array of <see cref="Tempo"/> objects from a JSON element.
    /// </summary>
    /// <param name="element">The JSON element containing an array of Tempo objects</param>
    /// <returns>A read-only list of <see cref="Tempo"/> objects</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Tempo> GetTempoArray(this JsonElement element)
    {
        // Each array item is parsed by the same single-object path, so an item shape change only
        // needs handling in the Tempo constructor.
        return element.GetObjectArray<Tempo>(static inner => inner.GetTempo());
    }

    /// <summary>
    /// Deserializes an array of <see cref="Tempo"/> objects from a specified property in a JSON element.
    /// </summary>
    /// <param name="element">The JSON element containing the Tempo array property</param>
    /// <param name="propertyName">The name of the property containing the Tempo array</param>
    /// <returns>A read-only list of <see cref="Tempo"/> objects from the specified property</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Tempo> GetTempoArray(this JsonElement element, string propertyName)
    {
        // Unlike the parameterless overload, this one first locates the array under propertyName
        // before parsing each item.
        return element.GetObjectArray<Tempo>(propertyName, static inner => inner.GetTempo());
    }

    #endregion

    #region TryGet (Nullable)

    /// <summary>
    /// Attempts to extract an array of <see cref="Tempo"/> objects from a JSON element property.
    /// </summary>
    /// <param name="element">The JSON element to examine for the Tempo array property</param>
    /// <param name="propertyName">The name of the property to extract</param>
    /// <returns>A read-only list of <see cref="Tempo"/> objects if the property exists and contains valid data; otherwise, <c>null</c></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Tempo>? TryGetTempoArray(this JsonElement element, string propertyName)
    {
        // Nullable result distinguishes an absent array property from an empty list; callers
        // should not treat null and empty the same.
        return element.TryGetObjectArray<Tempo>(propertyName, static inner => inner.GetTempo());
    }

    #endregion
}
