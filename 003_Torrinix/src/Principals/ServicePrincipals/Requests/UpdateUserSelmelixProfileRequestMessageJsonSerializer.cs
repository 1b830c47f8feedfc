/*
 * Lets code outside the assembly read UpdateUserSelmelixProfileRequestMessage values from a
 * JsonElement. That constructor reads the "request" property as a user profile before the base
 * reads the rest. The element-only overload is the single entry to the constructor. The other
 * overloads give it as a method group to GetObject, TryGetObject, GetObjectArray or
 * TryGetObjectArray.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Collections.Generic;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using Match = System.Text.RegularExpressions.Match;
using Regex = System.Text.RegularExpressions.Regex;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;

namespace Torrinix.Principals.ServicePrincipals.Requests
{
    /// <summary>
    /// Extension helpers that read UpdateUserSelmelixProfileRequestMessage values from JSON. Every
    /// overload ends in the internal JSON constructor.
    /// </summary>
    public static class UpdateUserSelmelixProfileRequestMessageJsonSerializer
    {
        /// <summary>
        /// Passes the element straight to the constructor, which reads "request" through
        /// GetUserProfile.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UpdateUserSelmelixProfileRequestMessage GetUpdateUserSelmelixProfileRequestMessage(this JsonElement element)
            => new UpdateUserSelmelixProfileRequestMessage(element);

        /// <summary>
        /// GetObject takes propertyName and this element overload, and builds the message through
        /// the callback.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UpdateUserSelmelixProfileRequestMessage GetUpdateUserSelmelixProfileRequestMessage(this JsonElement element, string propertyName)
            => element.GetObject(propertyName, GetUpdateUserSelmelixProfileRequestMessage);

        /// <summary>
        /// The result is declared nullable, so callers must handle a null return.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UpdateUserSelmelixProfileRequestMessage? TryGetUpdateUserSelmelixProfileRequestMessage(this JsonElement element, string propertyName)
            => element.TryGetObject(propertyName, GetUpdateUserSelmelixProfileRequestMessage);

        /// <summary>
        /// Uses the element itself as the array source, with no property lookup.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UpdateUserSelmelixProfileRequestMessage> GetUpdateUserSelmelixProfileRequestMessageArray(this JsonElement element)
            => element.GetObjectArray(GetUpdateUserSelmelixProfileRequestMessage);

        /// <summary>
        /// Looks up propertyName first and then hands the element overload to GetObjectArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UpdateUserSelmelixProfileRequestMessage> GetUpdateUserSelmelixProfileRequestMessageArray(this JsonElement element, string propertyName)
            => element.GetObjectArray(propertyName, GetUpdateUserSelmelixProfileRequestMessage);

        /// <summary>
        /// The list itself is nullable here, unlike the two overloads above.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UpdateUserSelmelixProfileRequestMessage>? TryGetUpdateUserSelmelixProfileRequestMessageArray(this JsonElement element, string propertyName)
            => element.TryGetObjectArray(propertyName, GetUpdateUserSelmelixProfileRequestMessage);
    }
}
