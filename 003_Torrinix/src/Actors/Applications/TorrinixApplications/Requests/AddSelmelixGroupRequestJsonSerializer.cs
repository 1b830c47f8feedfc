/*
 * Extension methods that read AddSelmelixGroupRequest values from a JsonElement, whether the
 * element itself, a named property holding one request, or arrays of requests. All of them end in
 * the record's internal JSON constructor, which reads the group through GetSelmelixGroup. The
 * property and array forms pass GetAddSelmelixGroupRequest as the converter to the shared
 * GetObject, TryGetObject, GetObjectArray and TryGetObjectArray helpers. Nothing is cached, so
 * each call parses again.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix;
using Torrinix.Graph;
using Torrinix.Text.Json;
using Torrinix.Actors.Applications.TorrinixApplications;
using Torrinix.Actors.Groups;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests
{
    /// <summary>
    /// Extension methods that read AddSelmelixGroupRequest values from a JsonElement, singly or as
    /// lists.
    /// </summary>
    public static class AddSelmelixGroupRequestJsonSerializer
    {
        /// <summary>
        /// AggressiveInlining asks the JIT to inline this one-line wrapper. Because the constructor
        /// it calls is internal, this public method is the way outside code builds a request from
        /// JSON.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static AddSelmelixGroupRequest GetAddSelmelixGroupRequest(this JsonElement element)
        {
            // The element must be the request object itself, holding a "selmelixGroup" property.
            return new AddSelmelixGroupRequest(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddSelmelixGroupRequest GetAddSelmelixGroupRequest(this JsonElement element, string propertyName)
        {
            // The method group is passed as the converter, so what happens when propertyName is
            // absent or null depends on GetObject.
            return element.GetObject(propertyName, GetAddSelmelixGroupRequest);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddSelmelixGroupRequest TryGetAddSelmelixGroupRequest(this JsonElement element, string propertyName)
        {
            // This uses the same converter as above, and only the helper changes to TryGetObject,
            // so any other handling of a missing property comes from that helper.
            return element.TryGetObject(propertyName, GetAddSelmelixGroupRequest);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddSelmelixGroupRequest> GetAddSelmelixGroupRequestArray(this JsonElement element)
        {
            // No property name is given here, so the element itself is what the array helper
            // reads.
            return element.GetObjectArray(GetAddSelmelixGroupRequest);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddSelmelixGroupRequest> GetAddSelmelixGroupRequestArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray(propertyName, GetAddSelmelixGroupRequest);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddSelmelixGroupRequest> TryGetAddSelmelixGroupRequestArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray(propertyName, GetAddSelmelixGroupRequest);
        }
    }
}
