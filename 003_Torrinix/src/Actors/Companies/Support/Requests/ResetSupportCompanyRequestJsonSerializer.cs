/*
 * Extension methods that read ResetSupportCompanyRequest values from JSON, either from the element
 * itself, from a named property, or as arrays. The element overload calls the request's JSON
 * constructor, which reads "reason". Every other overload passes that overload as the factory to a
 * generic JsonElement helper, so all paths parse a request the same way.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;

using Torrinix.Text.Json;

namespace Torrinix.Actors.Companies.Support.Requests;

public static class ResetSupportCompanyRequestJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetSupportCompanyRequest GetResetSupportCompanyRequest(this JsonElement element)
        => new(element);

    /// <summary>
    /// Finds propertyName on this element and converts its value with the element overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetSupportCompanyRequest GetResetSupportCompanyRequest(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetResetSupportCompanyRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetSupportCompanyRequest TryGetResetSupportCompanyRequest(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetResetSupportCompanyRequest);


    /// <summary>
    /// Treats this element itself as the array and maps each item through the element overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetSupportCompanyRequest> GetResetSupportCompanyRequestArray(this JsonElement element)
        => element.GetObjectArray(GetResetSupportCompanyRequest);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetSupportCompanyRequest> GetResetSupportCompanyRequestArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetResetSupportCompanyRequest);

    /// <summary>
    /// Try variant of the named-array read, using the same factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetSupportCompanyRequest> TryGetResetSupportCompanyRequestArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetResetSupportCompanyRequest);
}
