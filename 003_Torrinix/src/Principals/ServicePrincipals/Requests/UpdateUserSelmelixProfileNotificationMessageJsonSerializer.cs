/*
 * Lets callers outside the assembly read UpdateUserSelmelixProfileNotificationMessage values from
 * a JsonElement, since the JSON constructor is internal. The element-only overload wraps that
 * constructor. The property-name and array overloads pass it as a method group to GetObject,
 * TryGetObject, GetObjectArray or TryGetObjectArray from Torrinix.Text.Json. As a result, all
 * parsing of a single message stays in one constructor.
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
    /// Extension helpers that read UpdateUserSelmelixProfileNotificationMessage values from JSON,
    /// each ending in the internal JSON constructor.
    /// </summary>
    public static class UpdateUserSelmelixProfileNotificationMessageJsonSerializer
    {
        /// <summary>
        /// Performs no checks of its own and passes the element straight to the constructor, which
        /// forwards it to the NotificationMessage JSON constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UpdateUserSelmelixProfileNotificationMessage GetUpdateUserSelmelixProfileNotificationMessage(this JsonElement element)
            => new UpdateUserSelmelixProfileNotificationMessage(element);

        /// <summary>
        /// Hands propertyName and the element overload to GetObject, which builds the message
        /// through that callback.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UpdateUserSelmelixProfileNotificationMessage GetUpdateUserSelmelixProfileNotificationMessage(this JsonElement element, string propertyName)
            => element.GetObject(propertyName, GetUpdateUserSelmelixProfileNotificationMessage);

        /// <summary>
        /// The result is declared nullable, unlike GetObject above, so callers must handle a null
        /// return.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UpdateUserSelmelixProfileNotificationMessage? TryGetUpdateUserSelmelixProfileNotificationMessage(this JsonElement element, string propertyName)
            => element.TryGetObject(propertyName, GetUpdateUserSelmelixProfileNotificationMessage);

        /// <summary>
        /// Treats the element itself as the array source, unlike the next overload, which first
        /// takes a property name.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UpdateUserSelmelixProfileNotificationMessage> GetUpdateUserSelmelixProfileNotificationMessageArray(this JsonElement element)
            => element.GetObjectArray(GetUpdateUserSelmelixProfileNotificationMessage);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UpdateUserSelmelixProfileNotificationMessage> GetUpdateUserSelmelixProfileNotificationMessageArray(this JsonElement element, string propertyName)
            => element.GetObjectArray(propertyName, GetUpdateUserSelmelixProfileNotificationMessage);

        /// <summary>
        /// Here the list itself is nullable, so callers must expect null in place of a list.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UpdateUserSelmelixProfileNotificationMessage>? TryGetUpdateUserSelmelixProfileNotificationMessageArray(this JsonElement element, string propertyName)
            => element.TryGetObjectArray(propertyName, GetUpdateUserSelmelixProfileNotificationMessage);
    }
}
