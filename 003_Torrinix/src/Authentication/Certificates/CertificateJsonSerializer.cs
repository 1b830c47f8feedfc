/*
 * Extension methods that build Certificate objects from JSON. The single-element form calls the
 * Certificate constructor directly. The named-property and array forms pass that form as the
 * per-item factory to the shared object and array helpers, and the Try forms return nullable
 * results.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Authentication.Certificates;

public static class CertificateJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Certificate GetCertificate(this JsonElement element) => new Certificate(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Certificate GetCertificate(this JsonElement element, string propertyName) => element.GetObject(propertyName, e => e.GetCertificate());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Certificate? TryGetCertificate(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, e => e.GetCertificate());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Certificate> GetCertificateArray(this JsonElement element) => element.GetObjectArray(e => e.GetCertificate());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Certificate> GetCertificateArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, e => e.GetCertificate());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Certificate>? TryGetCertificateArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, e => e.GetCertificate());

    /// <summary>
    /// Internal factory that the Controller request passes, producing controllers instead of
    /// Certificate records from the same JSON.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal static CertificateController GetCertificateController(this JsonElement element) => new CertificateController(element);
}
