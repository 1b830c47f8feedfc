using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
///     Serialization extensions for converting between JSON elements and SetOwnerNotificationMessage domain model objects.
/// </summary>
public static class SetOwnerNotificationMessageJsonSerializer
{
    /// <summary>
    ///     Converts a JSON element to a SetOwnerNotificationMessage domain model object.
    /// </summary>
    /// <param name="element">The JSON element to convert.</param>
    /// <returns>A SetOwnerNotificationMessage domain model object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetOwnerNotificationMessage GetSetOwnerNotificationMessage(this JsonElement element) =>
        new SetOwnerNotificationMessage(element);

    /// <summary>
    ///     Retrieves a JSON property and converts it to a SetOwnerNotificationMessage domain model object.
    /// </summary>
    /// <param name="element">The JSON element containing the property.</param>
    /// <param name="propertyName">The name of the property to retrieve.</param>
    /// <returns>A SetOwnerNotificationMessage domain model object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetOwnerNotificationMessage GetSetOwnerNotificationMessage(
        this JsonElement element,
        string propertyName
    ) =>
        element.GetObject(propertyName, static json => json.GetSetOwnerNotificationMessage());

    /// <summary>
    ///     Tries to retrieve a JSON property and convert it to a SetOwnerNotificationMessage domain model object.
    /// </summary>
    /// <param name="element">The JSON element containing the property.</param>
    /// <param name="propertyName">The name of the property to retrieve.</param>
    /// <returns>A SetOwnerNotificationMessage domain model object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetOwnerNotificationMessage TryGetSetOwnerNotificationMessage(
        this JsonElement element,
        string propertyName
    ) =>
        element.TryGetObject(propertyName, static json => json.GetSetOwnerNotificationMessage());

    /// <summary>
    ///     Converts a JSON element to an array of SetOwnerNotificationMessage domain model objects.
    /// </summary>
    /// <param name="element">The JSON element to convert.</param>
    /// <returns>An array of SetOwnerNotificationMessage domain model objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetOwnerNotificationMessage> GetSetOwnerNotificationMessageArray(
        this JsonElement element
    ) =>
        element.GetObjectArray(static json => json.GetSetOwnerNotificationMessage());

    /// <summary>
    ///     Retrieves a JSON property and converts it to an array of SetOwnerNotificationMessage
    ///     objects.
    /// </summary>
    /// <param name="element">The JSON element containing the property.</param>
    /// <param name="propertyName">The name of the property to retrieve.</param>
    /// <returns>An array of SetOwnerNotificationMessage domain model objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetOwnerNotificationMessage> GetSetOwnerNotificationMessageArray(
        this JsonElement element,
        string propertyName
    ) =>
        element.GetObjectArray(propertyName, static json => json.GetSetOwnerNotificationMessage());

    /// <summary>
    ///     Tries to retrieve a JSON property and convert it to an array of
    ///     SetOwnerNotificationMessage objects.
    /// </summary>
    /// <param name="element">The JSON element containing the property.</param>
    /// <param name="propertyName">The name of the property to retrieve.</param>
    /// <returns>An array of SetOwnerNotificationMessage domain model objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetOwnerNotificationMessage> TryGetSetOwnerNotificationMessageArray(
        this JsonElement element,
        string propertyName
    ) =>
        element.TryGetObjectArray(propertyName, static json => json.GetSetOwnerNotificationMessage());
}
