/*
 * Extension methods that read UpdateGroupRequestMessage instances from a JsonElement, from one of
 * its properties, or as a list from an array. Each overload gives the generic helpers GetObject,
 * TryGetObject, GetObjectArray or TryGetObjectArray a static allocator that calls the
 * single-element overload. That overload uses the internal JSON constructor, which parses the
 * IAddSelmelixGroupRequest payload from "request" before the base reads the rest.
 */
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Groups.Requests;
public static class UpdateGroupRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateGroupRequestMessage GetUpdateGroupRequestMessage(this JsonElement element)
    {
        // Every other overload here reaches the internal constructor through this method, so the
        // payload is always read from the element's "request" property.
        return new UpdateGroupRequestMessage(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateGroupRequestMessage GetUpdateGroupRequestMessage(this JsonElement element, string propertyName)
    {
        return element.GetObject<UpdateGroupRequestMessage>(propertyName, allocator: static element => element.GetUpdateGroupRequestMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateGroupRequestMessage TryGetUpdateGroupRequestMessage(this JsonElement element, string propertyName)
    {
        // Same lookup as the named-property GetUpdateGroupRequestMessage, but through
        // TryGetObject; the static allocator captures nothing.
        return element.TryGetObject<UpdateGroupRequestMessage>(propertyName, allocator: static element => element.GetUpdateGroupRequestMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateGroupRequestMessage> GetUpdateGroupRequestMessageArray(this JsonElement element)
    {
        return element.GetObjectArray<UpdateGroupRequestMessage>(allocator: static element => element.GetUpdateGroupRequestMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateGroupRequestMessage> GetUpdateGroupRequestMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray<UpdateGroupRequestMessage>(propertyName, allocator: static element => element.GetUpdateGroupRequestMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateGroupRequestMessage> TryGetUpdateGroupRequestMessageArray(this JsonElement element, string propertyName)
    {
        // List counterpart of TryGetUpdateGroupRequestMessage, converting each array item with the
        // same allocator.
        return element.TryGetObjectArray<UpdateGroupRequestMessage>(propertyName, allocator: static element => element.GetUpdateGroupRequestMessage());
    }
}
