namespace Torrinix.Principals.ServicePrincipals.Edges;

using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Text.Json;
using Torrinix.Graph.Edges;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

public static class DeviceJsonSerializer
{
    /// <summary>
    /// Converts a <see cref="JsonElement"/> to a <see cref="Device"/> object.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to be converted.</param>
    /// <returns>The <see cref="JsonElement"/> representation of a <see cref="Device"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Device GetDevice(this JsonElement element)
        => new Device(element);

    /// <summary>
    /// Extracts a child <see cref="Device"/> property from a <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> from which to extract the object.</param>
    /// <param name="propertyName">The property name to extract.</param>
    /// <returns>A <see cref="Device"/> object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Device GetDevice(this JsonElement element, string propertyName)
        => element.GetObject<Device>(propertyName, GetDevice);

    /// <summary>
    /// Attempts to extract a child <see cref="Device"/> property from a <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> from which to extract the object.</param>
    /// <param name="propertyName">The property name to extract.</param>
    /// <returns>A <see cref="Device"/> object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Device? TryGetDevice(this JsonElement element, string propertyName)
        => element.TryGetObject<Device>(propertyName, GetDevice);

    /// <summary>
    /// Gets an array of <see cref="Device"/> objects from a <see cref="JsonElement"/> representing an array.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> from which to extract the <see cref="Device"/> objects.</param>
    /// <returns>An array of <see cref="Device"/> objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Device> GetDeviceArray(this JsonElement element)
        => element.GetObjectArray<Device>(GetDevice);

    /// <summary>
    /// Gets an array of <see cref="Device"/> objects from a <see cref="JsonElement"/> (given a specific name) representing an array.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> from which to extract the <see cref="Device"/> objects.</param>
    /// <param name="propertyName">The name of the property to extract.</param>
    /// <returns>An array of <see cref="Device"/> objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Device> GetDeviceArray(this JsonElement element, string propertyName)
        => element.GetObjectArray<Device>(propertyName, GetDevice);

    /// <summary>
    /// Attempts to extract an array of <see cref="Device"/> objects from a <see cref="JsonElement"/> (given a specific name).
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> from which to extract the <see cref="Device"/> objects.</param>
    /// <param name="propertyName">The property name to extract.</param>
    /// <returns>An array of <see cref="Device"/> objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Device>? TryGetDeviceArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray<Device>(propertyName, GetDevice);
}
