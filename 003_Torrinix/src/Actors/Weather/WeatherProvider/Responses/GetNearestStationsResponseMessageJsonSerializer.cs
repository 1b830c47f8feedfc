/*
 * Extension methods that build GetNearestStationsResponseMessage from JsonElement data. Every
 * overload ends up in the single-argument one, which passes the element to the type's internal
 * JSON constructor. The other overloads give that conversion to Torrinix.Text.Json helpers as a
 * static lambda. The helpers choose which element is converted: a named property, each item of an
 * array, or the items of an array stored under a property. The Try overloads declare nullable
 * results and the Get overloads do not.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Weather.WeatherProvider.Responses;

public static class GetNearestStationsResponseMessageJsonSerializer
{
    /// <summary>
    /// Each method is a one-line forward, so inlining removes the extra call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetNearestStationsResponseMessage GetGetNearestStationsResponseMessage(this JsonElement element)
        => new GetNearestStationsResponseMessage(element);

    /// <summary>
    /// The lambda is static and captures nothing, so no closure is allocated on each call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetNearestStationsResponseMessage GetGetNearestStationsResponseMessage(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, static item => item.GetGetNearestStationsResponseMessage());

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetNearestStationsResponseMessage? TryGetGetNearestStationsResponseMessage(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, static item => item.GetGetNearestStationsResponseMessage());

    /// <summary>
    /// Here the receiver itself is the array; the overload below first looks up the array by
    /// property name.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetNearestStationsResponseMessage> GetGetNearestStationsResponseMessageArray(this JsonElement element) =>
        element.GetObjectArray(static item => item.GetGetNearestStationsResponseMessage());

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetNearestStationsResponseMessage> GetGetNearestStationsResponseMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, static item => item.GetGetNearestStationsResponseMessage());

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetNearestStationsResponseMessage>? TryGetGetNearestStationsResponseMessageArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, static item => item.GetGetNearestStationsResponseMessage());
}
