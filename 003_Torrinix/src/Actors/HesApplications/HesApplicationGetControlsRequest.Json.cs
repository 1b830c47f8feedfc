/*
 * Provides JsonElement extension methods that build HesApplicationGetControlsRequest objects. The
 * single-element overload calls the internal JSON constructor. Every other overload passes that
 * overload as a factory to the shared GetObject, TryGetObject, GetObjectArray or TryGetObjectArray
 * helpers. Get and TryGet variants differ only in which helper they route through.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications;

public static class HesApplicationGetControlsRequestJsonSerializer
{
    /// <summary>
    /// The base factory: each of the other five methods here passes it as a method group.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationGetControlsRequest GetHesApplicationGetControlsRequest(this JsonElement element)
        => new HesApplicationGetControlsRequest(element);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationGetControlsRequest GetHesApplicationGetControlsRequest(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetHesApplicationGetControlsRequest);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationGetControlsRequest TryGetHesApplicationGetControlsRequest(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetHesApplicationGetControlsRequest);
 
    /// <summary>
    /// Reads the element itself as the array. The overload below first looks up propertyName.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationGetControlsRequest> GetHesApplicationGetControlsRequestArray(this JsonElement element)
        => element.GetObjectArray(GetHesApplicationGetControlsRequest);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationGetControlsRequest> GetHesApplicationGetControlsRequestArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetHesApplicationGetControlsRequest);
    /// <summary>
    /// Goes through TryGetObjectArray, so a missing property is handled by that helper and not by
    /// the Get path.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationGetControlsRequest> TryGetHesApplicationGetControlsRequestArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetHesApplicationGetControlsRequest);
}
