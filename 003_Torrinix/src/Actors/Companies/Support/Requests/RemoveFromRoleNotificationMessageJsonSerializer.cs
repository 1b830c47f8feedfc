/*
 * Extension methods that read RemoveFromRoleNotificationMessage values out of System.Text.Json
 * elements. The single-element overload calls the internal JSON constructor directly. Every other
 * overload hands that overload to a JsonElementExtensions helper as the per-object parser, so a
 * lone property, an array and their Try variants all build each item the same way.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Companies.Support.Requests;

public static class RemoveFromRoleNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleNotificationMessage GetRemoveFromRoleNotificationMessage(this JsonElement element)
    {
        // The element must be the message object itself, not a parent that holds it under a
        // property name.
        return new RemoveFromRoleNotificationMessage(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleNotificationMessage GetRemoveFromRoleNotificationMessage(this JsonElement element, string propertyName)
    {
        return JsonElementExtensions.GetObject(element, propertyName, GetRemoveFromRoleNotificationMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleNotificationMessage TryGetRemoveFromRoleNotificationMessage(this JsonElement element, string propertyName)
    {
        return JsonElementExtensions.TryGetObject(element, propertyName, GetRemoveFromRoleNotificationMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveFromRoleNotificationMessage> GetRemoveFromRoleNotificationMessageArray(this JsonElement element)
    {
        // No property name is passed here, so the helper is given the element itself rather than a
        // child to look up.
        return JsonElementExtensions.GetObjectArray(element, GetRemoveFromRoleNotificationMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveFromRoleNotificationMessage> GetRemoveFromRoleNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return JsonElementExtensions.GetObjectArray(element, propertyName, GetRemoveFromRoleNotificationMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveFromRoleNotificationMessage> TryGetRemoveFromRoleNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return JsonElementExtensions.TryGetObjectArray(element, propertyName, GetRemoveFromRoleNotificationMessage);
    }
}
