/*
 * Extension methods on JsonElement that build ResetTariffManagementRequest values. Every path ends
 * in the one-argument overload, which calls the internal JsonElement constructor. The other
 * overloads hand that overload as the per-item parser to generic helpers that either pick a named
 * property or walk an array. Parsing rules for a single request therefore live in one place.
 */
#nullable enable
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Tariffs.Requests;
/// <summary>
/// Default System.Text.Json serializer for ResetTariffManagementRequest
/// </summary>
public static class ResetTariffManagementRequestJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetTariffManagementRequest GetResetTariffManagementRequest(this JsonElement element) => new(element);
    /// <summary>
    /// The bare method name here selects the single-element overload, which becomes the parser for
    /// the value found under propertyName.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetTariffManagementRequest GetResetTariffManagementRequest(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetResetTariffManagementRequest);
    /// <summary>
    /// This differs from the overload above only in calling TryGetObject instead of GetObject.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetTariffManagementRequest TryGetResetTariffManagementRequest(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetResetTariffManagementRequest);
    /// <summary>
    /// The element itself is treated as the array, with no property lookup, unlike the named
    /// overload that follows.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetTariffManagementRequest> GetResetTariffManagementRequestArray(this JsonElement element) => element.GetObjectArray(GetResetTariffManagementRequest);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetTariffManagementRequest> GetResetTariffManagementRequestArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetResetTariffManagementRequest);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetTariffManagementRequest> TryGetResetTariffManagementRequestArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetResetTariffManagementRequest);
}
