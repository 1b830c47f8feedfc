/*
 * Extension methods that read RequestStopTransactionResponse records out of JSON, from the element
 * itself, a named property or arrays, with Try variants whose results can be null.
 */
using Torrinix.Graph;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public static class RequestStopTransactionResponseJsonSerializer
{
    /// <summary>
    /// Per-item factory: wraps the element in the internal constructor, which reads the required
    /// status property; the other overloads pass this method to the generic helpers.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RequestStopTransactionResponse GetRequestStopTransactionResponse(this JsonElement element) => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RequestStopTransactionResponse GetRequestStopTransactionResponse(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetRequestStopTransactionResponse);

    /// <summary>
    /// The Try form hands the same factory to TryGetObject and returns a nullable record.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RequestStopTransactionResponse? TryGetRequestStopTransactionResponse(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetRequestStopTransactionResponse);

    /// <summary>
    /// One array form takes no property name and works on the given element; the other two take a
    /// property name.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RequestStopTransactionResponse> GetRequestStopTransactionResponseArray(this JsonElement element)
        => element.GetObjectArray(GetRequestStopTransactionResponse);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RequestStopTransactionResponse> GetRequestStopTransactionResponseArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetRequestStopTransactionResponse);

    /// <summary>
    /// Nullable array form, handing the factory to TryGetObjectArray.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RequestStopTransactionResponse>? TryGetRequestStopTransactionResponseArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetRequestStopTransactionResponse);
}
