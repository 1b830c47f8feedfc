/*
 * Extension methods that turn a JsonElement into RemoveFromRoleRequestMessage instances. The
 * element-only reader calls the internal JSON constructor directly. Every other method hands that
 * reader as the per-object factory to GetObject, TryGetObject, GetObjectArray or
 * TryGetObjectArray, for a named property or an array.
 */
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Requests;

public static class RemoveFromRoleRequestMessageJsonSerializer
{
    /// <summary>
    /// Each method is a single forwarding call, so it is marked for aggressive inlining; the result
    /// here is always a new, non-null message.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleRequestMessage GetRemoveFromRoleRequestMessage(this JsonElement element) => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleRequestMessage? GetRemoveFromRoleRequestMessage(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetRemoveFromRoleRequestMessage);

    /// <summary>
    /// The Try variants differ from the Get variants only in which helper they call; the factory
    /// passed in is the same.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleRequestMessage? TryGetRemoveFromRoleRequestMessage(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetRemoveFromRoleRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveFromRoleRequestMessage>? GetRemoveFromRoleRequestMessageArray(this JsonElement element) =>
        element.GetObjectArray(GetRemoveFromRoleRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveFromRoleRequestMessage>? GetRemoveFromRoleRequestMessageArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetRemoveFromRoleRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveFromRoleRequestMessage>? TryGetRemoveFromRoleRequestMessageArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetRemoveFromRoleRequestMessage);
}
