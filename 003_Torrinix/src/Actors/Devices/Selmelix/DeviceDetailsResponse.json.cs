#nullable enable
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
namespace Torrinix.Actors.Devices.Selmelix;
/// <summary>
/// Extension helpers that build a DeviceDetailsResponse from JSON. The single-element overload
/// always constructs a new object, so its null return is never produced there even though the
/// signature allows it; the nullable type only keeps it matching the lambdas passed to the shared
/// helpers. The property-name and array overloads all route through that one method in static
/// lambdas, which capture nothing and so need no closure allocation on each call. The array results
/// are typed with nullable items, and the lists themselves may be null, so callers reading them
/// must handle both cases. The Try forms are meant for properties that may be absent; how a missing
/// or null property is treated by the Get forms is decided by the shared GetObject and
/// GetObjectArray helpers.
/// </summary>
public static class DeviceDetailsResponseJsonSerializer
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DeviceDetailsResponse"/> class.
    /// </summary>
    /// <param name="element">A <see cref="JsonElement"/> containing the data for the device details response.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceDetailsResponse? GetDeviceDetailsResponse(this JsonElement element) => new DeviceDetailsResponse(element);
    /// <summary>Create a <see cref="DeviceDetailsResponse"/> from a <paramref name="propertyName"/> of an <see cref="JsonElement"/></summary>
    /// <param name="element">An <see cref="JsonElement"/> containing the data for the object.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>A <see cref="DeviceDetailsResponse"/> object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceDetailsResponse? GetDeviceDetailsResponse(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, static value => value.GetDeviceDetailsResponse());
    /// <summary>Try to create a <see cref="DeviceDetailsResponse"/> from a <paramref name="propertyName"/> of an <see cref="JsonElement"/></summary>
    /// <param name="element">An <see cref="JsonElement"/> containing the data for the object.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>A <see cref="DeviceDetailsResponse"/> object or null if it doesn't exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceDetailsResponse? TryGetDeviceDetailsResponse(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, static value => value.GetDeviceDetailsResponse());
    /// <summary>
    /// Gets this element as
    /// </summary>
    /// <param name="element"> The <see cref="JsonElement"/>. </param>
    /// <returns> An array of <see cref="DeviceDetailsResponse"/> objects. </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeviceDetailsResponse?>? GetDeviceDetailsResponseArray(this JsonElement element) =>
        element.GetObjectArray(static value => value.GetDeviceDetailsResponse());
    /// <summary>
    /// Gets a array of <see cref="DeviceDetailsResponse"/> objects from within this <see cref="JsonElement"/> object.
    /// </summary>
    /// <param name="element">A <see cref="JsonElement"/>.</param>
    /// <param name="propertyName">The name of the element in this object that holds the array.</param>
    /// <returns>A <see cref="IReadOnlyList{T}"/> of <see cref="DeviceDetailsResponse"/> objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeviceDetailsResponse?>? GetDeviceDetailsResponseArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, static value => value.GetDeviceDetailsResponse());
    /// <summary>
    /// Tries to get a array of <see cref="DeviceDetailsResponse"/> objects from within this <see cref="JsonElement"/> object.
    /// </summary>
    /// <param name="element">A <see cref="JsonElement"/>.</param>
    /// <param name="propertyName">The name of the element in this object that holds the array.</param>
    /// <returns>A <see cref="IReadOnlyList{T}"/> of <see cref="DeviceDetailsResponse"/> objects.</returns>
    /// <returns>A <see cref="IReadOnlyList{T}" /> of <see cref="DeviceDetailsResponse" /> objects or null if it doesn't exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeviceDetailsResponse?>? TryGetDeviceDetailsResponseArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, static value => value.GetDeviceDetailsResponse());
}
