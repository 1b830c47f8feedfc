/*
 * Extension methods that turn System.Text.Json elements into DeleteNotificationMessage objects.
 * The single-argument overload builds one message straight from an element. Every other method
 * passes that overload as the per-object factory to a shared helper, together with a property name
 * where one is given. The Try variants differ only in their nullable return types.
 */
using System.Collections.Generic;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix;
using Torrinix.Graph;
using Torrinix.Graph.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;

#nullable enable

namespace Torrinix.Graph.Requests
{
    public static class DeleteNotificationMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DeleteNotificationMessage GetDeleteNotificationMessage(this JsonElement element)
        {
            // Every other method in this class calls this overload for each object, so a change to
            // how one message is read from JSON belongs here.
            return new DeleteNotificationMessage(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DeleteNotificationMessage GetDeleteNotificationMessage(this JsonElement element, string propertyName)
        {
            // The property name is forwarded unchanged. The helper receives this class's element
            // factory to build the result.
            return element.GetObject<DeleteNotificationMessage>(propertyName, GetDeleteNotificationMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DeleteNotificationMessage? TryGetDeleteNotificationMessage(this JsonElement element, string propertyName)
        {
            // The nullable return type tells callers to handle a null result, unlike the non-Try
            // overload above.
            return element.TryGetObject<DeleteNotificationMessage>(propertyName, GetDeleteNotificationMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DeleteNotificationMessage> GetDeleteNotificationMessageArray(this JsonElement element)
        {
            // This overload takes no property name, so the helper is given the element itself and
            // applies the factory to each entry.
            return element.GetObjectArray<DeleteNotificationMessage>(GetDeleteNotificationMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DeleteNotificationMessage> GetDeleteNotificationMessageArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray<DeleteNotificationMessage>(propertyName, GetDeleteNotificationMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DeleteNotificationMessage>? TryGetDeleteNotificationMessageArray(this JsonElement element, string propertyName)
        {
            // This is the nullable list counterpart of the property-name overload above.
            return element.TryGetObjectArray<DeleteNotificationMessage>(propertyName, GetDeleteNotificationMessage);
        }
    }
}
