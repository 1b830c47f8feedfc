/*
 * Turns System.Text.Json elements into RemoveHesApplicationVersionRequest values through extension
 * methods on JsonElement. Every overload ends in the single-element overload, which calls the
 * type's JsonElement constructor, so the parsing rules live only in that constructor. The
 * named-property and array overloads pass that overload to the Torrinix.Text.Json helpers as a
 * static lambda, which captures no state.
 */
#nullable enable
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

// This file has been generated.

namespace Torrinix.Actors.HesApplications.Requests
{
    public static class RemoveHesApplicationVersionRequestJsonSerializer
    {
        /// <summary>
        /// Target-typed new resolves to the constructor that takes one JsonElement, and every other
        /// overload here calls this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveHesApplicationVersionRequest GetRemoveHesApplicationVersionRequest(this JsonElement element)
            => new (element);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveHesApplicationVersionRequest GetRemoveHesApplicationVersionRequest(this JsonElement element, string propertyName)
            => element.GetObject(propertyName, static (e) => e.GetRemoveHesApplicationVersionRequest());

        /// <summary>
        /// The return type is nullable, unlike the GetObject overload's, so callers must handle a
        /// null result.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveHesApplicationVersionRequest? TryGetRemoveHesApplicationVersionRequest(this JsonElement element, string propertyName)
            => element.TryGetObject(propertyName, static (e) => e.GetRemoveHesApplicationVersionRequest());

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveHesApplicationVersionRequest> GetRemoveHesApplicationVersionRequestArray(this JsonElement element)
            => element.GetObjectArray(static (e) => e.GetRemoveHesApplicationVersionRequest());

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveHesApplicationVersionRequest> GetRemoveHesApplicationVersionRequestArray(this JsonElement element, string propertyName)
            => element.GetObjectArray(propertyName, static (e) => e.GetRemoveHesApplicationVersionRequest());

        /// <summary>
        /// This has the same nullable contract as the single-object Try overload, but returns a
        /// whole list.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveHesApplicationVersionRequest>? TryGetRemoveHesApplicationVersionRequestArray(this JsonElement element, string propertyName)
            => element.TryGetObjectArray(propertyName, static (e) => e.GetRemoveHesApplicationVersionRequest());
    }
}
#nullable restore
