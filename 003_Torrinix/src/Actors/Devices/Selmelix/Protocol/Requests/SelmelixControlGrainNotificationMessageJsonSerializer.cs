using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// Provides JSON deserialization helpers for converting <see cref="System.Text.Json.JsonElement"/> instances
/// into <see cref="SelmelixControlGrainNotificationMessage"/> values.
/// </summary>
public static class SelmelixControlGrainNotificationMessageJsonSerializer
{
    /// <summary>
    /// Converts the specified <see cref="System.Text.Json.JsonElement"/> into a <see cref="SelmelixControlGrainNotificationMessage"/>.
    /// </summary>
    /// <param name="element">The JSON element representing the <see cref="SelmelixControlGrainNotificationMessage"/>.</param>
    /// <returns>A <see cref="SelmelixControlGrainNotificationMessage"/> instance populated from the JSON data.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixControlGrainNotificationMessage GetSelmelixControlGrainNotificationMessage(this JsonElement element)
    {
        // Builds the message straight from this element; the element must hold the message object
        // itself, not a wrapper around it.
        return new SelmelixControlGrainNotificationMessage(element);
    }

    /// <summary>
    /// Gets a <see cref="SelmelixControlGrainNotificationMessage"/> from the value of the specified property name in the JSON element.
    /// </summary>
    /// <param name="element">The JSON element containing the property.</param>
    /// <param name="propertyName">The name of the property to retrieve.</param>
    /// <returns>A <see cref="SelmelixControlGrainNotificationMessage"/> instance populated from the specified property.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixControlGrainNotificationMessage GetSelmelixControlGrainNotificationMessage
        (this JsonElement element, string propertyName)
    {
        // Reads the named property and hands its value to the single-element overload above, so
        // both paths share one construction rule.
        return element.GetObject(propertyName, GetSelmelixControlGrainNotificationMessage);
    }

    /// <summary>
    /// Tries to get a <see cref="SelmelixControlGrainNotificationMessage"/> from the value of the specified property name in the JSON element.
    /// </summary>
    /// <param name="element">The JSON element containing the property.</param>
    /// <param name="propertyName">The name of the property to retrieve.</param>
    /// <returns>A <see cref="SelmelixControlGrainNotificationMessage"/> instance populated from the specified property.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixControlGrainNotificationMessage TryGetSelmelixControlGrainNotificationMessage
        (this JsonElement element, string propertyName)
    {
        // Unlike the overload above, this is the tolerant path for a property that may be absent;
        // the return type is not marked nullable, so callers should check the result before use.
        return element.TryGetObject(propertyName, GetSelmelixControlGrainNotificationMessage);
    }

    /// <summary>
    /// Converts the specified <see cref="System.Text.Json.JsonElement"/> into a collection of <see cref="SelmelixControlGrainNotificationMessage"/> values.
    /// </summary>
    /// <param name="element">The JSON element representing the collection.</param>
    /// <returns>An array of <see cref="SelmelixControlGrainNotificationMessage"/> instances populated from the JSON data.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixControlGrainNotificationMessage> GetSelmelixControlGrainNotificationMessageArray
        (this JsonElement element)
    {
        // Each array entry goes through the single-element overload, so every item must be a
        // message object in the same shape.
        return element.GetObjectArray(GetSelmelixControlGrainNotificationMessage);
    }

    /// <summary>
    /// Gets a collection of <see cref="SelmelixControlGrainNotificationMessage"/> from the value of the specified property name in the JSON element.
    /// </summary>
    /// <param name="element">The JSON element containing the property.</param>
    /// <param name="propertyName">The name of the property to retrieve.</param>
    /// <returns>An array of <see cref="SelmelixControlGrainNotificationMessage"/> instances populated from the specified property.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixControlGrainNotificationMessage> GetSelmelixControlGrainNotificationMessageArray
        (this JsonElement element, string propertyName)
    {
        // Reads the array from the named property; the items follow the same rule as the
        // element-level array overload.
        return element.GetObjectArray(propertyName, GetSelmelixControlGrainNotificationMessage);
    }

    /// <summary>
    /// Tries to get a collection of <see cref="SelmelixControlGrainNotificationMessage"/> from the value of the specified property name in the JSON element.
    /// </summary>
    /// <param name="element">The JSON element containing the property.</param>
    /// <param name="propertyName">The name of the property to retrieve.</param>
    /// <returns>An array of <see cref="SelmelixControlGrainNotificationMessage"/> instances populated from the specified property.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixControlGrainNotificationMessage>? TryGetSelmelixControlGrainNotificationMessageArray
        (this JsonElement element, string propertyName)
    {
        // The nullable return lets callers tell an absent property apart from an empty array.
        return element.TryGetObjectArray(propertyName, GetSelmelixControlGrainNotificationMessage);
    }
}
