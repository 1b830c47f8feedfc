/*
 * Extension readers that turn System.Text.Json elements into Certificate edges. Every path ends in
 * the internal JsonElement constructor: the named-property, optional and array overloads pass it
 * through a static lambda to shared helpers from Torrinix.Text.Json.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Edges;

public static class CertificateJsonSerializer
{
    /// <summary>
    /// The constructor is internal, so this public reader is how callers outside the assembly build
    /// a Certificate from JSON.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Certificate GetCertificate(this JsonElement element) => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Certificate GetCertificate(this JsonElement element, string propertyName) => element.GetObject(propertyName, static element => element.GetCertificate());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Certificate? TryGetCertificate(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, static element => element.GetCertificate());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Certificate> GetCertificateArray(this JsonElement element) => element.GetObjectArray(static element => element.GetCertificate());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Certificate> GetCertificateArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, static element => element.GetCertificate());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Certificate>? TryGetCertificateArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, static element => element.GetCertificate());
}
