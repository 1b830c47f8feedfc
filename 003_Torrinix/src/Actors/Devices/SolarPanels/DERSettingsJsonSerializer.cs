using Torrinix.Text.Json;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices.SolarPanels;

/// <summary>
/// Extension methods for deserializing DERSettings from JSON element.
/// </summary>
public static class DERSettingsJsonSerializer
{
    /// <summary>
    /// Gets the DER settings from the JSON element.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <returns>The DER settings.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DERSettings GetDERSettings(this JsonElement element)
    {
        // Construction and all field reading happen in the DERSettings JSON constructor, and the
        // other methods here pass this method to the shared helpers as the per-object converter.
        return new DERSettings(element);
    }

    /// <summary>
    /// Gets the DER settings from the JSON element at the specified property name.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <returns>The DER settings.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DERSettings GetDERSettings(this JsonElement element, string propertyName)
    {
        // The GetObject helper looks up the named property and converts it with GetDERSettings;
        // use TryGetDERSettings when the property may be absent.
        return element.GetObject(propertyName, GetDERSettings);
    }

    /// <summary>
    /// Gets the DER settings from the JSON element at the specified property name, if it exists.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <returns>The DER settings, or null if the property does not exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DERSettings? TryGetDERSettings(this JsonElement element, string propertyName)
    {
        // Returns null when the property is absent, so callers must treat null as no settings
        // rather than as empty settings.
        return element.TryGetObject(propertyName, GetDERSettings);
    }

    /// <summary>
    /// Gets the DER settings array from the JSON element.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <returns>The DER settings array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DERSettings> GetDERSettingsArray(this JsonElement element)
    {
        // The element itself is expected to be an array, and each item is converted with
        // GetDERSettings, so the order of the result follows the JSON order.
        return element.GetObjectArray(GetDERSettings);
    }

    /// <summary>
    /// Gets the DER settings array from the JSON element at the specified property name.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <returns>The DER settings array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DERSettings> GetDERSettingsArray(this JsonElement element, string propertyName)
    {
        // Same as the parameterless overload, but the array is read from the named property of
        // this element.
        return element.GetObjectArray(propertyName, GetDERSettings);
    }

    /// <summary>
    /// Gets the DER settings array from the JSON element at the specified property name, if it exists.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <returns>The DER settings array, or null if the property does not exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DERSettings>? TryGetDERSettingsArray(this JsonElement element, string propertyName)
    {
        // Returns null when the property is missing, which lets callers tell a missing array apart
        // from an empty one.
        return element.TryGetObjectArray(propertyName, GetDERSettings);
    }
}
