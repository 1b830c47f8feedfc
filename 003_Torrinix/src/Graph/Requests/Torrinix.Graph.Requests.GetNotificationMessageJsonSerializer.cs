/*
 * Extension methods that read GetNotificationMessage objects from System.Text.Json elements. The
 * single-argument overload calls the record's internal JSON constructor directly. All remaining
 * methods hand that overload to the shared GetObject, TryGetObject, GetObjectArray and
 * TryGetObjectArray helpers as the factory, passing a property name where one is given. The Try
 * variants differ only in their nullable return types.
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
    public static class GetNotificationMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GetNotificationMessage GetGetNotificationMessage(this JsonElement element)
        {
            // This is the only path in this class to the internal constructor. Each other method
            // routes every object through here.
            return new GetNotificationMessage(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GetNotificationMessage GetGetNotificationMessage(this JsonElement element, string propertyName)
        {
            // The named property is resolved by the helper, which then calls the factory above.
            return element.GetObject<GetNotificationMessage>(propertyName, GetGetNotificationMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GetNotificationMessage? TryGetGetNotificationMessage(this JsonElement element, string propertyName)
        {
            // The nullable result tells callers to handle a null value.
            return element.TryGetObject<GetNotificationMessage>(propertyName, GetGetNotificationMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<GetNotificationMessage> GetGetNotificationMessageArray(this JsonElement element)
        {
            // Without a property name, the helper works on this element directly and builds each
            // entry with the factory.
            return element.GetObjectArray<GetNotificationMessage>(GetGetNotificationMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<GetNotificationMessage> GetGetNotificationMessageArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray<GetNotificationMessage>(propertyName, GetGetNotificationMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<GetNotificationMessage>? TryGetGetNotificationMessageArray(this JsonElement element, string propertyName)
        {
            // This is the nullable list counterpart of the property-name overload.
            return element.TryGetObjectArray<GetNotificationMessage>(propertyName, GetGetNotificationMessage);
        }
    }
}
