using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
///     Serialization extensions for converting between JSON elements and SelmelixAlterGridStateRequestMessage domain model objects.
/// </summary>
public static class SelmelixAlterGridStateRequestMessageJsonSerializer
{
    /// <summary>
    ///     Converts a JSON element to a SelmelixAlterGridStateRequestMessage domain model object.
    /// </summary>
    /// <param name="element">The JSON element to convert.</param>
    /// <returns>A SelmelixAlterGridStateRequestMessage domain model object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixAlterGridStateRequestMessage GetSelmelixAlterGridStateRequestMessage(this JsonElement element) =>
        new SelmelixAlterGridStateRequestMessage(element);

    /// <summary>
    ///     Retrieves a JSON property and converts it to a SelmelixAlterGridStateRequestMessage domain model object.
    /// </summary>
    /// <param name="element">The JSON element containing the property.</param>
    /// <param name="propertyName">The name of the property to retrieve.</param>
    /// <returns>A SelmelixAlterGridStateRequestMessage domain model object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixAlterGridStateRequestMessage GetSelmelixAlterGridStateRequestMessage(
        this JsonElement element,
        string propertyName
    ) =>
        element.GetObject(propertyName, static json => json.GetSelmelixAlterGridStateRequestMessage());

    /// <summary>
    ///     Tries to retrieve a JSON property and convert it to a SelmelixAlterGridStateRequestMessage domain model object.
    /// </summary>
    /// <param name="element">The JSON element containing the property.</param>
    /// <param name="propertyName">The name of the property to retrieve.</param>
    /// <returns>A SelmelixAlterGridStateRequestMessage domain model object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixAlterGridStateRequestMessage TryGetSelmelixAlterGridStateRequestMessage(
        this JsonElement element,
        string propertyName
    ) =>
        element.TryGetObject(propertyName, static json => json.GetSelmelixAlterGridStateRequestMessage());

    /// <summary>
    ///     Converts a JSON element to an array of SelmelixAlterGridStateRequestMessage domain model objects.
    /// </summary>
    /// <param name="element">The JSON element to convert.</param>
    /// <returns>An array of SelmelixAlterGridStateRequestMessage domain model objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixAlterGridStateRequestMessage> GetSelmelixAlterGridStateRequestMessageArray(
        this JsonElement element
    ) =>
        element.GetObjectArray(static json => json.GetSelmelixAlterGridStateRequestMessage());

    /// <summary>
    ///     Retrieves a JSON property and converts it to an array of SelmelixAlterGridStateRequestMessage
    ///     objects.
    /// </summary>
    /// <param name="element">The JSON element containing the property.</param>
    /// <param name="propertyName">The name of the property to retrieve.</param>
    /// <returns>An array of SelmelixAlterGridStateRequestMessage domain model objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixAlterGridStateRequestMessage> GetSelmelixAlterGridStateRequestMessageArray(
        this JsonElement element,
        string propertyName
    ) =>
        element.GetObjectArray(propertyName, static json => json.GetSelmelixAlterGridStateRequestMessage());

    /// <summary>
    ///     Tries to retrieve a JSON property and convert it to an array of
    ///     SelmelixAlterGridStateRequestMessage objects.
    /// </summary>
    /// <param name="element">The JSON element containing the property.</param>
    /// <param name="propertyName">The name of the property to retrieve.</param>
    /// <returns>An array of SelmelixAlterGridStateRequestMessage domain model objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixAlterGridStateRequestMessage> TryGetSelmelixAlterGridStateRequestMessageArray(
        this JsonElement element,
        string propertyName
    ) =>
        element.TryGetObjectArray(propertyName, static json => json.GetSelmelixAlterGridStateRequestMessage());
}
