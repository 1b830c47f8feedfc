/*
 * Lets callers turn System.Text.Json elements into SelmelixGetLogRequest records: from the element
 * itself, from a named property, or as a list. The parameterless overload calls the internal JSON
 * constructor. Each other overload passes it as the factory to the matching JsonElementExtensions
 * helper. Get variants are declared non-nullable while Try variants may return null, so Try
 * results need a null check.
 */
using System.Collections.Generic;
using System.Text.Json;
using Torrinix.Actors.Devices.Selmelix.Activities;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Activities
{
    /// <summary>
    /// JSON extension readers for SelmelixGetLogRequest. Every overload builds each object with the
    /// single-element reader below.
    /// </summary>
    public static class SelmelixGetLogRequestJsonSerializer
    {
        /// <summary>
        /// Public wrapper that outside code uses in place of the internal constructor; properties
        /// other than "name" are ignored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Devices.Selmelix.Activities.SelmelixGetLogRequest GetSelmelixGetLogRequest(this System.Text.Json.JsonElement element)
        {
            return new global::Torrinix.Actors.Devices.Selmelix.Activities.SelmelixGetLogRequest(element);
        }

        /// <summary>
        /// Leaves the lookup of propertyName to GetObject and supplies the wrapper above as the
        /// factory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Devices.Selmelix.Activities.SelmelixGetLogRequest GetSelmelixGetLogRequest(this System.Text.Json.JsonElement element,
            string propertyName)
        {
            // A change to how records are built belongs in the constructor, since all six readers
            // here end up calling it.
            return Torrinix.Text.Json.JsonElementExtensions.GetObject<global::Torrinix.Actors.Devices.Selmelix.Activities.SelmelixGetLogRequest>
                (element, propertyName, GetSelmelixGetLogRequest);
        }

        /// <summary>
        /// Same factory with TryGetObject, whose result is declared nullable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Devices.Selmelix.Activities.SelmelixGetLogRequest? TryGetSelmelixGetLogRequest(
            this System.Text.Json.JsonElement element,
            string propertyName)
        {
            return Torrinix.Text.Json.JsonElementExtensions.TryGetObject<global::Torrinix.Actors.Devices.Selmelix.Activities.SelmelixGetLogRequest>
                (element, propertyName, GetSelmelixGetLogRequest);
        }

        /// <summary>
        /// Reads the list from this element itself, with no property lookup.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Activities.SelmelixGetLogRequest> GetSelmelixGetLogRequestArray(
            this System.Text.Json.JsonElement element)
        {
            return Torrinix.Text.Json.JsonElementExtensions.GetObjectArray<global::Torrinix.Actors.Devices.Selmelix.Activities.SelmelixGetLogRequest>(element,
                GetSelmelixGetLogRequest);
        }

        /// <summary>
        /// Same as above, but starting from propertyName.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Activities.SelmelixGetLogRequest> GetSelmelixGetLogRequestArray(
            this System.Text.Json.JsonElement element, string propertyName)
        {
            return Torrinix.Text.Json.JsonElementExtensions.GetObjectArray<global::Torrinix.Actors.Devices.Selmelix.Activities.SelmelixGetLogRequest>(element,
                propertyName, GetSelmelixGetLogRequest);
        }

        /// <summary>
        /// Nullable form of the named list reader; the factory stays the same.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Activities.SelmelixGetLogRequest>? TryGetSelmelixGetLogRequestArray
            (this System.Text.Json.JsonElement element, string propertyName)
        {
            return Torrinix.Text.Json.JsonElementExtensions.TryGetObjectArray<global::Torrinix.Actors.Devices.Selmelix.Activities.SelmelixGetLogRequest>(
                element, propertyName, GetSelmelixGetLogRequest);
        }
    }
}
