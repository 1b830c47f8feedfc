using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// The enum travels as a JSON string, not a number, because every method goes through the string
/// enum helpers. Only the single-value TryGet returns a nullable value, which its summary says is
/// null for a missing or non-string property. The array TryGet returns a non-nullable list type.
/// </summary>
public static class HesApplicationRequestTypeJsonSerializer
{

    /// <summary>
    /// Deserializes from a JSON element (containing enumeration)
    /// </summary>
    /// <param name="element">JSON Element containing enumeration as string</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationRequestType GetHesApplicationRequestType(this JsonElement element) => element.GetStringEnum<HesApplicationRequestType>();


    /// <summary>
    /// Deserializes from a JSON element (containing enumeration)
    /// </summary>
    /// <param name="element">JSON document to search within</param>
    /// <param name="propertyName">JSON property to get</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationRequestType GetHesApplicationRequestType(this JsonElement element, string propertyName) => element.GetStringEnum<HesApplicationRequestType>(propertyName);

    /// <summary>
    /// Deserializes from a JSON element (containing this enumeration). If element is missing or not of type string, null is returned.
    /// </summary>
    /// <param name="element">JSON document to search within</param>
    /// <param name="propertyName">JSON property to get</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationRequestType? TryGetHesApplicationRequestType(this JsonElement element, string propertyName) => element.TryGetStringEnum<HesApplicationRequestType>(propertyName);

    /// <summary>
    /// Deserializes from a JSON array (containing the appropriate objects)
    /// </summary>
    /// <param name="element">JSON Array of objects</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationRequestType> GetHesApplicationRequestTypeArray(this JsonElement element) => element.GetStringEnumArray<HesApplicationRequestType>();

    /// <summary>
    /// Deserializes from a JSON array (containing the appropriate objects)
    /// </summary>
    /// <param name="element">JSON document, element of which should be an array </param>
    /// <param name="propertyName">Name of the array element (objects within array can have arbitrary names)</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationRequestType> GetHesApplicationRequestTypeArray(this JsonElement element, string propertyName) => element.GetStringEnumArray<HesApplicationRequestType>(propertyName);

    /// <summary>
    /// Deserializes from a JSON array (containing the appropriate objects)
    /// </summary>
    /// <param name="element">JSON document, element of which should be an array </param>
    /// <param name="propertyName">Name of the array element (objects within array can have arbitrary names)</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationRequestType> TryGetHesApplicationRequestTypeArray(this JsonElement element, string propertyName) => element.TryGetStringEnumArray<HesApplicationRequestType>(propertyName);

}
