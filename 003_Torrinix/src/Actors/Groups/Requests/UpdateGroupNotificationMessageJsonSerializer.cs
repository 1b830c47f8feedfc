/*
 * Extension methods that turn JsonElement values into UpdateGroupNotificationMessage instances,
 * read from the element itself, from a named property, or as a list from an array. Each overload
 * passes GetObject, TryGetObject, GetObjectArray or TryGetObjectArray a static allocator that
 * calls the single-element overload, so every path ends in the internal JSON constructor. The Try
 * variants differ from the plain ones only in which helper they call.
 */
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Groups.Requests;
public static class UpdateGroupNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateGroupNotificationMessage GetUpdateGroupNotificationMessage(this JsonElement element)
    {
        // All other overloads in this class reach the internal constructor through this method via
        // their allocator.
        return new UpdateGroupNotificationMessage(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateGroupNotificationMessage GetUpdateGroupNotificationMessage(this JsonElement element, string propertyName)
    {
        // The lambda is static, so it captures nothing and no closure is allocated per call; it
        // receives whatever element GetObject selects for propertyName.
        return element.GetObject<UpdateGroupNotificationMessage>(propertyName, allocator: static element => element.GetUpdateGroupNotificationMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateGroupNotificationMessage TryGetUpdateGroupNotificationMessage(this JsonElement element, string propertyName)
    {
        return element.TryGetObject<UpdateGroupNotificationMessage>(propertyName, allocator: static element => element.GetUpdateGroupNotificationMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateGroupNotificationMessage> GetUpdateGroupNotificationMessageArray(this JsonElement element)
    {
        // Without a property name, element itself is handed to GetObjectArray, and each item goes
        // through the same allocator.
        return element.GetObjectArray<UpdateGroupNotificationMessage>(allocator: static element => element.GetUpdateGroupNotificationMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateGroupNotificationMessage> GetUpdateGroupNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray<UpdateGroupNotificationMessage>(propertyName, allocator: static element => element.GetUpdateGroupNotificationMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateGroupNotificationMessage> TryGetUpdateGroupNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray<UpdateGroupNotificationMessage>(propertyName, allocator: static element => element.GetUpdateGroupNotificationMessage());
    }
}
