/*
 * JSON extension methods that turn a JsonElement, one of its properties or an array into
 * AddCertificateNotificationMessage instances. Every overload ends in the single-argument method,
 * which calls the record's internal JSON constructor. The other overloads hand that method as a
 * static lambda to the shared Torrinix.Text.Json helpers, which do the property lookup and the
 * array walking.
 */
using Torrinix.Actors;
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using Torrinix.Text.Json;
using System.Buffers;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Generator = Torrinix.Actors.Applications.TorrinixApplications.Requests.AddCertificateNotificationMessage;


namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

public static class AddCertificateNotificationMessageJsonSerializer
{
    /// <summary>
    /// This is the entry point that all the other overloads reach. AggressiveInlining is only a JIT
    /// hint, so behaviour is the same whether or not the call is inlined.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Generator GetAddCertificateNotificationMessage(this JsonElement element)
     => new Generator(element);

    /// <summary>
    /// The static lambda captures nothing, so no closure is allocated per call. What happens when
    /// propertyName is absent or null is decided by GetObject.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Generator? GetAddCertificateNotificationMessage(this JsonElement element, string? propertyName)
       => element.GetObject(propertyName, static e => e.GetAddCertificateNotificationMessage());


    /// <summary>
    /// Same converter as the Get form, but routed through TryGetObject; that helper alone decides
    /// the result when the property is missing or is not an object.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Generator? TryGetAddCertificateNotificationMessage(this JsonElement element, string? propertyName)
       => element.TryGetObject(propertyName, static e => e.GetAddCertificateNotificationMessage());


    /// <summary>
    /// The element itself is treated as the array, and each item is parsed by the same
    /// single-element converter.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Generator> GetAddCertificateNotificationMessageArray(this JsonElement element)
     => element.GetObjectArray<Generator>(static e => e.GetAddCertificateNotificationMessage());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Generator> GetAddCertificateNotificationMessageArray(this JsonElement element, string? propertyName)
       => element.GetObjectArray<Generator>(propertyName, static e => e.GetAddCertificateNotificationMessage());

    /// <summary>
    /// The nullable list lets TryGetObjectArray return no list instead of an empty one.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Generator>? TryGetAddCertificateNotificationMessageArray(this JsonElement element, string? propertyName)
       => element.TryGetObjectArray(propertyName, static e => e.GetAddCertificateNotificationMessage());
}
