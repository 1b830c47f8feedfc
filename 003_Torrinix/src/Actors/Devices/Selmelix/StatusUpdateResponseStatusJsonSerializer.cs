/*
 * Extension methods that read StatusUpdateResponseStatus enum values stored as JSON strings. They
 * read from the element itself, from a named property or as arrays, and each forwards to a generic
 * string-enum helper from Torrinix.Text.Json.
 */
#pragma warning disable CS8669

using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Collections.Generic;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix
{
    public static class StatusUpdateResponseStatusJsonSerializer
    {
        /// <summary>
        /// Reads the enum from the element's own value, with no property lookup.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static StatusUpdateResponseStatus GetStatusUpdateResponseStatus(this JsonElement element) => element.GetStringEnum<StatusUpdateResponseStatus>();
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static StatusUpdateResponseStatus GetStatusUpdateResponseStatus(this JsonElement element, string propertyName) => element.GetStringEnum<StatusUpdateResponseStatus>(propertyName);
        /// <summary>
        /// Unlike the Get form, this returns a nullable enum, so callers must handle null.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static StatusUpdateResponseStatus? TryGetStatusUpdateResponseStatus(this JsonElement element, string propertyName) => element.TryGetStringEnum<StatusUpdateResponseStatus>(propertyName);
        /// <summary>
        /// The array readers return an IReadOnlyList built by the helper. The first takes the
        /// element itself as the array, and the second looks under propertyName.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<StatusUpdateResponseStatus> GetStatusUpdateResponseStatusArray(this JsonElement element) => element.GetStringEnumArray<StatusUpdateResponseStatus>();
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<StatusUpdateResponseStatus> GetStatusUpdateResponseStatusArray(this JsonElement element, string propertyName) => element.GetStringEnumArray<StatusUpdateResponseStatus>(propertyName);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<StatusUpdateResponseStatus> TryGetStatusUpdateResponseStatusArray(this JsonElement element, string propertyName) => element.TryGetStringEnumArray<StatusUpdateResponseStatus>(propertyName);
    }
}
