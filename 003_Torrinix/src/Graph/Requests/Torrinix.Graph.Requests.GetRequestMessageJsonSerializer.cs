/*
 * Extension methods that read GetRequestMessage objects from System.Text.Json elements. The
 * single-argument overload calls the record's internal JSON constructor, which parses the
 * "request" payload. The other methods pass that overload as the factory to the shared helpers,
 * for one named property or for arrays. The Try variants differ only in their nullable return
 * types.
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
    public static class GetRequestMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GetRequestMessage GetGetRequestMessage(this JsonElement element)
        {
            // Every other method in this class ends up here for each message it builds.
            return new GetRequestMessage(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GetRequestMessage GetGetRequestMessage(this JsonElement element, string propertyName)
        {
            // The helper receives the property name and calls the factory above to build the
            // message.
            return element.GetObject<GetRequestMessage>(propertyName, GetGetRequestMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GetRequestMessage? TryGetGetRequestMessage(this JsonElement element, string propertyName)
        {
            // The nullable result tells callers to handle a null value.
            return element.TryGetObject<GetRequestMessage>(propertyName, GetGetRequestMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<GetRequestMessage> GetGetRequestMessageArray(this JsonElement element)
        {
            // With no property name, the helper reads this element itself and builds each entry
            // with the factory.
            return element.GetObjectArray<GetRequestMessage>(GetGetRequestMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<GetRequestMessage> GetGetRequestMessageArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray<GetRequestMessage>(propertyName, GetGetRequestMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<GetRequestMessage>? TryGetGetRequestMessageArray(this JsonElement element, string propertyName)
        {
            // This is the nullable list counterpart of the property-name overload.
            return element.TryGetObjectArray<GetRequestMessage>(propertyName, GetGetRequestMessage);
        }
    }
}
