/*
 * Extension methods that read RemoveFromRoleRequestMessage values out of System.Text.Json
 * elements, mirroring the notification serializer. The single-element overload calls the internal
 * JSON constructor. Every other overload passes that overload to a JsonElementExtensions helper as
 * the per-object parser, so named properties, arrays and their Try variants all parse items alike.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Companies.Support.Requests;

public static class RemoveFromRoleRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleRequestMessage GetRemoveFromRoleRequestMessage(this JsonElement element)
    {
        // This needs the request message object itself. A wrapper object that holds it under a
        // name has to go through the propertyName overloads.
        return new RemoveFromRoleRequestMessage(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleRequestMessage GetRemoveFromRoleRequestMessage(this JsonElement element, string propertyName)
    {
        return JsonElementExtensions.GetObject(element, propertyName, GetRemoveFromRoleRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleRequestMessage TryGetRemoveFromRoleRequestMessage(this JsonElement element, string propertyName)
    {
        return JsonElementExtensions.TryGetObject(element, propertyName, GetRemoveFromRoleRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveFromRoleRequestMessage> GetRemoveFromRoleRequestMessageArray(this JsonElement element)
    {
        // With no property name, the helper receives the element itself as the array source.
        return JsonElementExtensions.GetObjectArray(element, GetRemoveFromRoleRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveFromRoleRequestMessage> GetRemoveFromRoleRequestMessageArray(this JsonElement element, string propertyName)
    {
        return JsonElementExtensions.GetObjectArray(element, propertyName, GetRemoveFromRoleRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveFromRoleRequestMessage> TryGetRemoveFromRoleRequestMessageArray(this JsonElement element, string propertyName)
    {
        return JsonElementExtensions.TryGetObjectArray(element, propertyName, GetRemoveFromRoleRequestMessage);
    }
}
