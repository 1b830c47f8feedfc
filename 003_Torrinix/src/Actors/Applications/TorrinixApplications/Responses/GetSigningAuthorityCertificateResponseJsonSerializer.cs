/*
 * Reads GetSigningAuthorityCertificateResponse values from System.Text.Json elements through
 * extension methods on JsonElement. Every overload ends in the response constructor that takes a
 * JsonElement. The single-element form calls that constructor directly. The property and array
 * forms pass the single-element form, as a method group, to the shared GetObject, TryGetObject,
 * GetObjectArray and TryGetObjectArray helpers, which locate the property or walk the items.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.TorrinixApplications.Responses;

public static class GetSigningAuthorityCertificateResponseJsonSerializer
{
    /// <summary>
    /// Reads the element itself as the response object, with no property lookup. The other
    /// overloads reuse this method as their per-object reader.
    /// </summary>
    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static GetSigningAuthorityCertificateResponse GetGetSigningAuthorityCertificateResponse(
        this JsonElement element)
        => new GetSigningAuthorityCertificateResponse(element);

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static GetSigningAuthorityCertificateResponse GetGetSigningAuthorityCertificateResponse(
        this JsonElement element,
        string propertyName)
        => element.GetObject(propertyName, GetGetSigningAuthorityCertificateResponse);

    /// <summary>
    /// Differs from the overload above only in calling TryGetObject. What a missing or null
    /// property yields is decided by that helper.
    /// </summary>
    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static GetSigningAuthorityCertificateResponse TryGetGetSigningAuthorityCertificateResponse(
        this JsonElement element,
        string propertyName)
        => element.TryGetObject(propertyName, GetGetSigningAuthorityCertificateResponse);

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetSigningAuthorityCertificateResponse> GetGetSigningAuthorityCertificateResponseArray(
        this JsonElement element)
        => element.GetObjectArray(GetGetSigningAuthorityCertificateResponse);

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetSigningAuthorityCertificateResponse> GetGetSigningAuthorityCertificateResponseArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetGetSigningAuthorityCertificateResponse);

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetSigningAuthorityCertificateResponse> TryGetGetSigningAuthorityCertificateResponseArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetGetSigningAuthorityCertificateResponse);
}
