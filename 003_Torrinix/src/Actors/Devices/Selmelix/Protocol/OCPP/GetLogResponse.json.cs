/*
 * Extension methods on JsonElement build GetLogResponse objects from JSON. The parameterless
 * GetGetLogResponse calls the GetLogResponse JSON constructor on the element itself. The other
 * methods pass it as a delegate to shared helpers that pick a named property, an optional property
 * or an array.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public static class GetLogResponseJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetLogResponse GetGetLogResponse(this JsonElement element) =>
        new GetLogResponse(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetLogResponse GetGetLogResponse(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetGetLogResponse);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetLogResponse TryGetGetLogResponse(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetGetLogResponse);

    /// <summary>
    /// With no property name given, the element itself must be the array, and GetGetLogResponse is
    /// used as the reader for its items.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetLogResponse> GetGetLogResponseArray(this JsonElement element) =>
        element.GetObjectArray(GetGetLogResponse);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetLogResponse> GetGetLogResponseArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetGetLogResponse);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetLogResponse> TryGetGetLogResponseArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetGetLogResponse);
}
