/*
 * Extension methods that read RemoveSupportCompanyRequest values out of JSON, either from the
 * element itself, from a named property, or as arrays. Only the first overload constructs a
 * request. Every other overload passes it as the factory to a generic JsonElement helper, so every
 * path parses a request object the same way.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;

using Torrinix.Text.Json;

namespace Torrinix.Actors.Companies.Support.Requests;

public static class RemoveSupportCompanyRequestJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSupportCompanyRequest GetRemoveSupportCompanyRequest(this JsonElement element)
        => new(element);

    /// <summary>
    /// Finds propertyName on this element and converts its value with the element overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSupportCompanyRequest GetRemoveSupportCompanyRequest(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetRemoveSupportCompanyRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSupportCompanyRequest TryGetRemoveSupportCompanyRequest(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetRemoveSupportCompanyRequest);


    /// <summary>
    /// Treats this element itself as the array and maps each item through the element overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveSupportCompanyRequest> GetRemoveSupportCompanyRequestArray(this JsonElement element)
        => element.GetObjectArray(GetRemoveSupportCompanyRequest);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveSupportCompanyRequest> GetRemoveSupportCompanyRequestArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetRemoveSupportCompanyRequest);

    /// <summary>
    /// Try variant of the named-array read, using the same factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveSupportCompanyRequest> TryGetRemoveSupportCompanyRequestArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetRemoveSupportCompanyRequest);
}
