/*
 * Exposes GetScopesRequestMessage deserialization from System.Text.Json elements as extension
 * methods. The element-only GetGetScopesRequestMessage wraps the internal JSON constructor, and
 * every other method passes that method as the factory to the generic Torrinix.Text.Json object,
 * nullable, and array helpers.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;
using Torrinix.Graph;

namespace Torrinix.Actors.Requests;

public static class GetScopesRequestMessageJsonSerializer
{
    /// <summary>
    /// The single construction point here, reused as the delegate by the other five methods.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetScopesRequestMessage GetGetScopesRequestMessage(this JsonElement element)
        => new GetScopesRequestMessage(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetScopesRequestMessage GetGetScopesRequestMessage(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetGetScopesRequestMessage);

    /// <summary>
    /// The nullable return type obliges callers to handle null, unlike GetGetScopesRequestMessage.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetScopesRequestMessage? TryGetGetScopesRequestMessage(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetGetScopesRequestMessage);

    /// <summary>
    /// With no property name, the element itself is handed to GetObjectArray.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetScopesRequestMessage> GetGetScopesRequestMessageArray(this JsonElement element)
        => element.GetObjectArray(GetGetScopesRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetScopesRequestMessage> GetGetScopesRequestMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetGetScopesRequestMessage);

    /// <summary>
    /// This is the nullable counterpart of the named-array overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetScopesRequestMessage>? TryGetGetScopesRequestMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetGetScopesRequestMessage);
}
