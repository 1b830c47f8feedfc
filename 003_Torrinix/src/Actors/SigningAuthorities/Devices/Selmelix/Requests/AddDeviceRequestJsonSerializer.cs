using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests;

/// <summary>
/// Provides serialization extension methods for the <see cref="AddDeviceRequest"/> message type.
/// </summary>
public static class AddDeviceRequestJsonSerializer {
    /// <summary>
    /// Performs a custom deserialization on <see cref="JsonElement"/> to <see cref="AddDeviceRequest"/> for a necessary runtime JSON object creation.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> holding the data.</param>
    /// <returns>The deserialized <see cref="AddDeviceRequest"/> instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceRequest GetAddDeviceRequest( this JsonElement element ) =>
        new(element);

    /// <summary>
    /// Performs a custom deserialization on a <see cref="JsonElement"/> to get a specific the <see cref="AddDeviceRequest"/> object for a given property from the JSON object bytes.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> holding the data.</param>
    /// <param name="propertyName">The name of the property to be deserialized and obtained.</param>
    /// <returns>The deserialized <see cref="AddDeviceRequest"/> instance for the specified property name.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceRequest GetAddDeviceRequest( this JsonElement element, string propertyName ) =>
        element.GetObject(propertyName, GetAddDeviceRequest);

    /// <summary>
    /// Tries to perform a custom deserialization on a <see cref="JsonElement"/> to get a specific the <see cref="AddDeviceRequest"/> object for a given property from the JSON object bytes.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> holding the data.</param>
    /// <param name="propertyName">The name of the property to be deserialized and obtained.</param>
    /// <returns>The deserialized <see cref="AddDeviceRequest"/> instance for the specified property name.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceRequest TryGetAddDeviceRequest( this JsonElement element, string propertyName ) =>
        element.TryGetObject(propertyName, GetAddDeviceRequest);

    /// <summary>
    /// Performs a custom deserialization on a <see cref="JsonElement"/> to get <see cref="AddDeviceRequest"/> objects array from the JSON array bytes.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> holding the data.</param>
    /// <returns>The deserialized <see cref="IReadOnlyList{AddDeviceRequest}"/> instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceRequest> GetAddDeviceRequestArray( this JsonElement element ) =>
        element.GetObjectArray(GetAddDeviceRequest);

    /// <summary>
    /// Performs a custom deserialization on a <see cref="JsonElement"/> to get <see cref="AddDeviceRequest"/> array for a given property from the JSON object bytes.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> holding the data.</param>
    /// <param name="propertyName">The name of the property to be deserialized and obtained.</param>
    /// <returns>The deserialized <see cref="IReadOnlyList{AddDeviceRequest}"/> instance for the specified property name.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceRequest> GetAddDeviceRequestArray( this JsonElement element, string propertyName ) =>
        element.GetObjectArray(propertyName, GetAddDeviceRequest);

    /// <summary>
    /// Tries to perform a custom deserialization on a <see cref="JsonElement"/> to get <see cref="AddDeviceRequest"/> array for a given property from the JSON object bytes.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> holding the data.</param>
    /// <param name="propertyName">The name of the property to be deserialized and obtained.</param>
    /// <returns>The deserialized <see cref="IReadOnlyList{AddDeviceRequest}"/> instance for the specified property name.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceRequest> TryGetAddDeviceRequestArray( this JsonElement element, string propertyName ) =>
        element.TryGetObjectArray(propertyName, GetAddDeviceRequest);
}
