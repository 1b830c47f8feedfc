/*
 * Extension methods that turn a JsonElement into OwnerInfoRequest instances by handing the type's
 * internal JSON constructor to the generic object and array helpers. Overloads without a property
 * name read the element itself as the object or array, and those with one read the named child
 * instead. The Try variants return a nullable result, so callers must check for null before use.
 */
using Torrinix.Text.Json;
using System.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix;

public static class OwnerInfoRequestJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OwnerInfoRequest GetOwnerInfoRequest(this JsonElement element)
        => new OwnerInfoRequest(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OwnerInfoRequest GetOwnerInfoRequest(this JsonElement element, string propertyName)
        => element.GetObject<OwnerInfoRequest>(propertyName, static e => new OwnerInfoRequest(e));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OwnerInfoRequest? TryGetOwnerInfoRequest(this JsonElement element, string propertyName)
        => element.TryGetObject<OwnerInfoRequest>(propertyName, static e => new OwnerInfoRequest(e));

    /// <summary>
    /// The lambdas are static, so they cannot capture locals and no closure object is built for
    /// each call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<OwnerInfoRequest> GetOwnerInfoRequestArray(this JsonElement element)
        => element.GetObjectArray<OwnerInfoRequest>(static e => new OwnerInfoRequest(e));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<OwnerInfoRequest> GetOwnerInfoRequestArray(this JsonElement element, string propertyName)
        => element.GetObjectArray<OwnerInfoRequest>(propertyName, static e => new OwnerInfoRequest(e));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<OwnerInfoRequest>? TryGetOwnerInfoRequestArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray<OwnerInfoRequest>(propertyName, static e => new OwnerInfoRequest(e));
}
