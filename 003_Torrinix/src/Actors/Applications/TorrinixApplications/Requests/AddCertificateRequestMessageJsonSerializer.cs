/*
 * JSON extension methods that parse AddCertificateRequestMessage records from an element, a named
 * property or an array. The single-argument overload calls the record's internal JSON constructor,
 * which reads the "request" certificate first. Every other overload passes that overload as a
 * static converter to the shared object and array helpers.
 */
using Torrinix.Actors;
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using Torrinix.Text.Json;
using System.Buffers;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Generator = Torrinix.Actors.Applications.TorrinixApplications.Requests.AddCertificateRequestMessage;


namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

public static class AddCertificateRequestMessageJsonSerializer
{
    /// <summary>
    /// Nothing is checked here first, so this succeeds or throws exactly as the record's JSON
    /// constructor does.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Generator GetAddCertificateRequestMessage(this JsonElement element)
     => new Generator(element);

    /// <summary>
    /// The property lookup belongs to GetObject; the lambda runs only on the element that the
    /// helper hands it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Generator? GetAddCertificateRequestMessage(this JsonElement element, string? propertyName)
       => element.GetObject(propertyName, static e => e.GetAddCertificateRequestMessage());


    /// <summary>
    /// Differs from the Get overload only in calling TryGetObject, whose rules for a missing
    /// property set the result.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Generator? TryGetAddCertificateRequestMessage(this JsonElement element, string? propertyName)
       => element.TryGetObject(propertyName, static e => e.GetAddCertificateRequestMessage());


    /// <summary>
    /// The element itself must be the array; each item goes through the single-element converter.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Generator> GetAddCertificateRequestMessageArray(this JsonElement element)
     => element.GetObjectArray<Generator>(static e => e.GetAddCertificateRequestMessage());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Generator> GetAddCertificateRequestMessageArray(this JsonElement element, string? propertyName)
       => element.GetObjectArray<Generator>(propertyName, static e => e.GetAddCertificateRequestMessage());

    /// <summary>
    /// Only this array overload returns a nullable list, which lets TryGetObjectArray report that
    /// no array was found.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Generator>? TryGetAddCertificateRequestMessageArray(this JsonElement element, string? propertyName)
       => element.TryGetObjectArray(propertyName, static e => e.GetAddCertificateRequestMessage());
}
