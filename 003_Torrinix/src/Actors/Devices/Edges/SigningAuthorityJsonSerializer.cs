/*
 * Extension readers that create SigningAuthority edges from System.Text.Json elements. The
 * single-element reader calls the internal JSON constructor. The named-property, optional and
 * array readers pass that reader as a static lambda to the shared helpers in Torrinix.Text.Json.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Edges;

public static class SigningAuthorityJsonSerializer
{
    /// <summary>
    /// Because the constructor is internal, this is how code in other assemblies reads a
    /// SigningAuthority from JSON.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SigningAuthority GetSigningAuthority(this JsonElement element) => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SigningAuthority GetSigningAuthority(this JsonElement element, string propertyName) => element.GetObject(propertyName, static element => element.GetSigningAuthority());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SigningAuthority? TryGetSigningAuthority(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, static element => element.GetSigningAuthority());

    /// <summary>
    /// Takes no property name, so the helper works on the element passed in, and each item goes
    /// through GetSigningAuthority.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SigningAuthority> GetSigningAuthorityArray(this JsonElement element) => element.GetObjectArray(static element => element.GetSigningAuthority());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SigningAuthority> GetSigningAuthorityArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, static element => element.GetSigningAuthority());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SigningAuthority>? TryGetSigningAuthorityArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, static element => element.GetSigningAuthority());
}
