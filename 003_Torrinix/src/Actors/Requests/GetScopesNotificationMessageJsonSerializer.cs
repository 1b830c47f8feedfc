/*
 * Reads GetScopesNotificationMessage values out of System.Text.Json elements as extension methods.
 * The element-only GetGetScopesNotificationMessage is the single factory, and every other method
 * hands it as a delegate to the generic Torrinix.Text.Json helpers for a named property, a
 * nullable lookup, or an array.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;
using Torrinix.Graph;

namespace Torrinix.Actors.Requests;

public static class GetScopesNotificationMessageJsonSerializer
{
    /// <summary>
    /// Calls the internal JSON constructor, so this is the only place that builds instances here,
    /// and the other five methods reuse it as their factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetScopesNotificationMessage GetGetScopesNotificationMessage(this JsonElement element)
        => new GetScopesNotificationMessage(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetScopesNotificationMessage GetGetScopesNotificationMessage(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetGetScopesNotificationMessage);

    /// <summary>
    /// The nullable return means callers must handle null, unlike the GetObject variant above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetScopesNotificationMessage? TryGetGetScopesNotificationMessage(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetGetScopesNotificationMessage);

    /// <summary>
    /// Takes no property name, so the element itself is passed to GetObjectArray as the array
    /// source.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetScopesNotificationMessage> GetGetScopesNotificationMessageArray(this JsonElement element)
        => element.GetObjectArray(GetGetScopesNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetScopesNotificationMessage> GetGetScopesNotificationMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetGetScopesNotificationMessage);

    /// <summary>
    /// Same as the overload above, but with a nullable list that callers must check.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetScopesNotificationMessage>? TryGetGetScopesNotificationMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetGetScopesNotificationMessage);
}
