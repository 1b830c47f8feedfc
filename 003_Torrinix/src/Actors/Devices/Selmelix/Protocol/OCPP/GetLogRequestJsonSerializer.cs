/*
 * Adds JsonElement extension methods that build GetLogRequest values from JSON: the element
 * itself, a named property, or arrays of either, each with a nullable Try form. All of them end in
 * the internal JSON constructor.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public static class GetLogRequestJsonSerializer
{
    /// <summary>
    /// This overload is also the per-element factory that the five others pass to the shared object
    /// and array helpers.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetLogRequest GetGetLogRequest(this JsonElement element) => new GetLogRequest(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetLogRequest GetGetLogRequest(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetGetLogRequest);

    /// <summary>
    /// The nullable return type lets the helper report no value. When null comes back is up to
    /// TryGetObject.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetLogRequest? TryGetGetLogRequest(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetGetLogRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetLogRequest> GetGetLogRequestArray(this JsonElement element) => element.GetObjectArray(GetGetLogRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetLogRequest> GetGetLogRequestArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetGetLogRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetLogRequest>? TryGetGetLogRequestArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetGetLogRequest);
}
