using Torrinix.Text.Json;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Components;

/// <summary>
/// Static extension class for JSON deserialization of <see cref="Relay"/> objects.
/// Provides methods to extract Relay data and arrays from JsonElement instances including
/// device identification and operation state monitoring capabilities.
/// </summary>
public static class RelayJsonSerializer
{
    #region Get

    /// <summary>
    /// Deserializes a <see cref="Relay"/> object from a JSON element.
    /// </summary>
    /// <param name="element">The JSON element containing Relay data</param>
    /// <returns>A <see cref="Relay"/> object with values from the JSON element</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Relay GetRelay(this JsonElement element)
    {
        // The Relay constructor needs an id in the element; the state may be missing.
        return new Relay(element);
    }

    /// <summary>
    /// Deserializes a <see cref="Relay"/> object from a JSON element that contains the specified property.
    /// </summary>
    /// <param name="element">The JSON element containing the Relay property</param>
    /// <param name="propertyName">The name of the property containing the Relay object</param>
    /// <returns>A <see cref="Relay"/> object from the specified property</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Relay GetRelay(this JsonElement element, string propertyName)
    {
        // The static lambda avoids a per-call closure.
        return element.GetObject<Relay>(propertyName, static inner => inner.GetRelay());
    }

    #endregion

    #region TryGet (Nullable)

    /// <summary>
    /// Attempts to extract a <see cref="Relay"/> object from a JSON element property.
    /// </summary>
    /// <param name="element">The JSON element to examine for the Relay property</param>
    /// <param name="propertyName">The name of the property to extract</param>
    /// <returns>A <see cref="Relay"/> object if the property exists and contains valid Relay data; otherwise null</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Relay? TryGetRelay(this JsonElement element, string propertyName)
    {
        // A null return means no Relay was produced for propertyName; a Relay that is returned may
        // still have a null state.
        return element.TryGetObject<Relay>(propertyName, static inner => inner.GetRelay());
    }

    #endregion

    #region GetArray (Non-Nullable)

    /// <summary>
    /// Deserializes an array of <see cref="Relay"/> objects from a JSON element.
    /// </summary>
    /// <param name="element">The JSON element containing an array of Relay objects</param>
    /// <returns>A read-only list of <see cref="Relay"/> objects</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Relay> GetRelayArray(this JsonElement element)
    {
        // Every item must carry an id, because each is built through the same constructor as a
        // single Relay.
        return element.GetObjectArray<Relay>(static inner => inner.GetRelay());
    }

    /// <summary>
    /// Deserializes an array of <see cref="Relay"/> objects from a specified property in a JSON element.
    /// </summary>
    /// <param name="element">The JSON element containing the Relay array property</param>
    /// <param name="propertyName">The name of the property containing the Relay array</param>
    /// <returns>A read-only list of <see cref="Relay"/> objects from the specified property</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Relay> GetRelayArray(this JsonElement element, string propertyName)
    {
        // Looks up propertyName before parsing each item as a Relay.
        return element.GetObjectArray<Relay>(propertyName, static inner => inner.GetRelay());
    }
    #endregion

    #region TryGet (Nullable)

    /// <summary>
    /// Attempts to extract an array of <see cref="Relay"/> objects from a JSON element property.
    /// </summary>
    /// <param name="element">The JSON element to examine for the Relay array property</param>
    /// <param name="propertyName">The name of the property to extract</param>
    /// <returns>A read-only list of <see cref="Relay"/> objects if the property exists and contains valid data; otherwise null</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Relay>? TryGetRelayArray(this JsonElement element, string propertyName)
    {
        // Null means no array was produced for propertyName, which is distinct from an empty list.
        return element.TryGetObjectArray<Relay>(propertyName, static inner => inner.GetRelay());
    }
    #endregion
}
