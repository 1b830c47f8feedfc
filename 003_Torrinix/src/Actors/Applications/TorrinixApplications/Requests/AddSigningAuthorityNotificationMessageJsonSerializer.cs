/*
 * JSON extension methods that read AddSigningAuthorityNotificationMessage values from an element,
 * a named property or an array. They follow the same pattern as the add-certificate serializers:
 * the single-argument overload calls the type's JsonElement constructor, and the rest pass it as a
 * static converter to the shared Torrinix.Text.Json helpers.
 */
using Torrinix.Actors;
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using Torrinix.Text.Json;
using System.Buffers;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Generator = Torrinix.Actors.Applications.TorrinixApplications.Requests.AddSigningAuthorityNotificationMessage;


namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
/// Generator aliases AddSigningAuthorityNotificationMessage, so every return type in this class is
/// that type.
/// </summary>
public static class AddSigningAuthorityNotificationMessageJsonSerializer
{
    /// <summary>
    /// Every other overload ends here; no check runs before the constructor receives the element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Generator GetAddSigningAuthorityNotificationMessage(this JsonElement element)
     => new Generator(element);

    /// <summary>
    /// The static lambda allocates no closure; GetObject resolves propertyName and passes only the
    /// found element on.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Generator? GetAddSigningAuthorityNotificationMessage(this JsonElement element, string? propertyName)
       => element.GetObject(propertyName, static e => e.GetAddSigningAuthorityNotificationMessage());


    /// <summary>
    /// The only difference from the Get form is TryGetObject, which sets the result for a missing
    /// or non-object property.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Generator? TryGetAddSigningAuthorityNotificationMessage(this JsonElement element, string? propertyName)
       => element.TryGetObject(propertyName, static e => e.GetAddSigningAuthorityNotificationMessage());


    /// <summary>
    /// Treats the element itself as the array and converts each item in turn.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Generator> GetAddSigningAuthorityNotificationMessageArray(this JsonElement element)
     => element.GetObjectArray<Generator>(static e => e.GetAddSigningAuthorityNotificationMessage());

    /// <summary>
    /// Looks up propertyName first; GetObjectArray then applies the converter to each item of that
    /// property.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Generator> GetAddSigningAuthorityNotificationMessageArray(this JsonElement element, string? propertyName)
       => element.GetObjectArray<Generator>(propertyName, static e => e.GetAddSigningAuthorityNotificationMessage());

    /// <summary>
    /// The nullable list result lets TryGetObjectArray signal that no array was present.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Generator>? TryGetAddSigningAuthorityNotificationMessageArray(this JsonElement element, string? propertyName)
       => element.TryGetObjectArray(propertyName, static e => e.GetAddSigningAuthorityNotificationMessage());
}
