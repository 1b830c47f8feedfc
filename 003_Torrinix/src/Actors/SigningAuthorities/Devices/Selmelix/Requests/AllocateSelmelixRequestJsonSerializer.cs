using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests;

/// <summary>
/// Provides serialization extension methods for the <see cref="AllocateSelmelixRequest"/> message type.
/// </summary>
public static class AllocateSelmelixRequestJsonSerializer {
    /// <summary>
    /// Performs a custom deserialization on <see cref="JsonElement"/> to <see cref="AllocateSelmelixRequest"/> for a necessary runtime JSON object creation.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> holding the data.</param>
    /// <returns>The deserialized <see cref="AllocateSelmelixRequest"/> instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateSelmelixRequest GetAllocateSelmelixRequest( this JsonElement element ) =>
        new(element);

    /// <summary>
    /// Performs a custom deserialization on a <see cref="JsonElement"/> to get a specific the <see cref="AllocateSelmelixRequest"/> object for a given property from the JSON object bytes.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> holding the data.</param>
    /// <param name="propertyName">The name of the property to be deserialized and obtained.</param>
    /// <returns>The deserialized <see cref="AllocateSelmelixRequest"/> instance for the specified property name.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateSelmelixRequest GetAllocateSelmelixRequest( this JsonElement element, string propertyName ) =>
        element.GetObject(propertyName, GetAllocateSelmelixRequest);

    /// <summary>
    /// Tries to perform a custom deserialization on a <see cref="JsonElement"/> to get a specific the <see cref="AllocateSelmelixRequest"/> object for a given property from the JSON object bytes.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> holding the data.</param>
    /// <param name="propertyName">The name of the property to be deserialized and obtained.</param>
    /// <returns>The deserialized <see cref="AllocateSelmelixRequest"/> instance for the specified property name.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateSelmelixRequest TryGetAllocateSelmelixRequest( this JsonElement element, string propertyName ) =>
        element.TryGetObject(propertyName, GetAllocateSelmelixRequest);

    /// <summary>
    /// Performs a custom deserialization on a <see cref="JsonElement"/> to get <see cref="AllocateSelmelixRequest"/> objects array from the JSON array bytes.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> holding the data.</param>
    /// <returns>The deserialized <see cref="IReadOnlyList{AllocateSelmelixRequest}"/> instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateSelmelixRequest> GetAllocateSelmelixRequestArray( this JsonElement element ) =>
        element.GetObjectArray(GetAllocateSelmelixRequest);

    /// <summary>
    /// Performs a custom deserialization on a <see cref="JsonElement"/> to get <see cref="AllocateSelmelixRequest"/> array for a given property from the JSON object bytes.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> holding the data.</param>
    /// <param name="propertyName">The name of the property to be deserialized and obtained.</param>
    /// <returns>The deserialized <see cref="IReadOnlyList{AllocateSelmelixRequest}"/> instance for the specified property name.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateSelmelixRequest> GetAllocateSelmelixRequestArray( this JsonElement element, string propertyName ) =>
        element.GetObjectArray(propertyName, GetAllocateSelmelixRequest);

    /// <summary>
    /// Tries to perform a custom deserialization on a <see cref="JsonElement"/> to get <see cref="AllocateSelmelixRequest"/> array for a given property from the JSON object bytes.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> holding the data.</param>
    /// <param name="propertyName">The name of the property to be deserialized and obtained.</param>
    /// <returns>The deserialized <see cref="IReadOnlyList{AllocateSelmelixRequest}"/> instance for the specified property name.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateSelmelixRequest> TryGetAllocateSelmelixRequestArray( this JsonElement element, string propertyName ) =>
        element.TryGetObjectArray(propertyName, GetAllocateSelmelixRequest);
}
