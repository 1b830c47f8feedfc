using Torrinix.Text.Json;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Components;

/// <summary>
/// Static extension class providing JSON serialization/deserialization methods for <see cref="Fan"/> objects.
/// Handles fan identification and RPM readings for Dixell Smart Wings devices.
/// </summary>
public static class FanJsonSerializer
{
    #region Get

    /// <summary>
    /// Deserializes a <see cref="Fan"/> object from a JSON element.
    /// </summary>
    /// <param name="element">The JSON element containing Fan data</param>
    /// <returns>A <see cref="Fan"/> object with values from the JSON element</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Fan GetFan(this JsonElement element)
    {
        // Delegates to the internal Fan constructor, which reads id, rpm and tach each as
        // optional.
        return new Fan(element);
    }

    /// <summary>
    /// Deserializes a <see cref="Fan"/> object from a JSON element that contains the specified property.
    /// </summary>
    /// <param name="element">The JSON element containing the Fan property</param>
    /// <param name="propertyName">The name of the property containing the Fan object</param>
    /// <returns>A <see cref="Fan"/> object from the specified property</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Fan GetFan(this JsonElement element, string propertyName)
    {
        // The static lambda captures nothing, so no closure is allocated per call.
        return element.GetObject<Fan>(propertyName, static inner => inner.GetFan());
    }

    #endregion

    #region TryGet (Nullable)

    /// <summary>
    /// Attempts to extract a <see cref="Fan"/> object from a JSON element property.
    /// </summary>
    /// <param name="element">The JSON element to examine for the Fan property</param>
    /// <param name="propertyName">The name of the property to extract</param>
    /// <returns>A <see cref="Fan"/> object if the property exists and contains valid data; otherwise, <c>null</c></returns>
    /// <remarks>
    /// This extension method provides safe deserialization of Fan objects from JSON responses
    /// returned by Dixell Smart Wings controllers. It handles fan information including:
    /// - ID of fan unit
    /// - Rpms of the fan unit
    /// - Tach of the fan unit
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Fan? TryGetFan(this JsonElement element, string propertyName)
    {
        // Null here means no Fan was produced for propertyName; a present Fan may still have all
        // three fields null.
        return element.TryGetObject<Fan>(propertyName, static inner => inner.GetFan());
    }

    #endregion

    #region GetArray (Non-Nullable)

    /// <summary>
    /// Deserializes an array of <see cref="Fan"/> objects from a JSON element.
    /// </summary>
    /// <param name="element">The JSON element containing an array of Fan objects</param>
    /// <returns>A read-only list of <see cref="Fan"/> objects</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Fan> GetFanArray(this JsonElement element)
    {
        // Each array item goes through GetFan, so every fan in the list shares the optional-field
        // rules of the single-object path.
        return element.GetObjectArray<Fan>(static inner => inner.GetFan());
    }

    /// <summary>
    /// Deserializes an array of <see cref="Fan"/> objects from a specified property in a JSON element.
    /// </summary>
    /// <param name="element">The JSON element containing the Fan array property</param>
    /// <param name="propertyName">The name of the property containing the Fan array</param>
    /// <returns>A read-only list of <see cref="Fan"/> objects from the specified property</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Fan> GetFanArray(this JsonElement element, string propertyName)
    {
        // Looks up propertyName first, then parses each item; the parameterless overload expects
        // the element to be the array itself.
        return element.GetObjectArray<Fan>(propertyName, static inner => inner.GetFan());
    }

    #endregion

    #region TryGet (Nullable)

    /// <summary>
    /// Attempts to extract an array of <see cref="Fan"/> objects from a JSON element property.
    /// </summary>
    /// <param name="element">The JSON element to examine for the Fan array property</param>
    /// <param name="propertyName">The name of the property to extract</param>
    /// <returns>A read-only list of <see cref="Fan"/> objects if the property exists and contains valid data; otherwise, <c>null</c></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Fan>? TryGetFanArray(this JsonElement element, string propertyName)
    {
        // Returns null rather than an empty list when the helper yields nothing, so callers can
        // tell absent from empty.
        return element.TryGetObjectArray<Fan>(propertyName, static inner => inner.GetFan());
    }

    #endregion
}
