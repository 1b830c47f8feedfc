/*
 * Reads GetSigningAuthorityCertificateResponseMessage values from JsonElement through extension
 * methods. All overloads end in the internal constructor that takes a JsonElement, which reads the
 * "result" property and passes the element on to the base message. The property and array
 * overloads pass the single-element reader, as a method group, to the Torrinix.Text.Json helpers
 * that locate the property or walk the array items.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.TorrinixApplications.Responses;

public static class GetSigningAuthorityCertificateResponseMessageJsonSerializer
{
    /// <summary>
    /// Reads the element itself as the whole message, with no property lookup. The other overloads
    /// pass this method to the helpers as the per-item reader.
    /// </summary>
    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static GetSigningAuthorityCertificateResponseMessage GetGetSigningAuthorityCertificateResponseMessage(
        this JsonElement element)
        => new GetSigningAuthorityCertificateResponseMessage(element);

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static GetSigningAuthorityCertificateResponseMessage GetGetSigningAuthorityCertificateResponseMessage(
        this JsonElement element,
        string propertyName)
        => element.GetObject(propertyName, GetGetSigningAuthorityCertificateResponseMessage);

    /// <summary>
    /// Uses TryGetObject instead of GetObject. The result for an absent or null property depends on
    /// that helper.
    /// </summary>
    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static GetSigningAuthorityCertificateResponseMessage TryGetGetSigningAuthorityCertificateResponseMessage(
        this JsonElement element,
        string propertyName)
        => element.TryGetObject(propertyName, GetGetSigningAuthorityCertificateResponseMessage);

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetSigningAuthorityCertificateResponseMessage> GetGetSigningAuthorityCertificateResponseMessageArray(
        this JsonElement element)
        => element.GetObjectArray(GetGetSigningAuthorityCertificateResponseMessage);

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetSigningAuthorityCertificateResponseMessage> GetGetSigningAuthorityCertificateResponseMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetGetSigningAuthorityCertificateResponseMessage);

    /// <summary>
    /// Uses TryGetObjectArray instead of GetObjectArray. How a missing property is handled is left
    /// to that helper.
    /// </summary>
    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetSigningAuthorityCertificateResponseMessage> TryGetGetSigningAuthorityCertificateResponseMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetGetSigningAuthorityCertificateResponseMessage);
}
