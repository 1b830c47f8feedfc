/*
 * Gives JSON callers one entry point per shape of input for
 * SelmelixGetTransactionsNotificationMessage, with documentation warning 1591 turned off for the
 * file. The first method calls the record's JSON constructor. The five others reach it through
 * that method, passed as a static lambda, after a property lookup, an array walk or both done by
 * the shared Torrinix.Text.Json helpers.
 */
#pragma warning disable 1591

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text.Json;
    using global::Torrinix;
    using global::Torrinix.Messaging;
    using global::Torrinix.Text.Json;

    /// <summary>
    /// Reads SelmelixGetTransactionsNotificationMessage from JSON, either as the element itself, a
    /// named property, or an array.
    /// </summary>
    public static class SelmelixGetTransactionsNotificationMessageJsonSerializer
    {
        /// <summary>
        /// The element passed in must be the notification object itself; parsing its fields is left
        /// entirely to the constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetTransactionsNotificationMessage GetSelmelixGetTransactionsNotificationMessage(this JsonElement element) =>
            new SelmelixGetTransactionsNotificationMessage(element);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetTransactionsNotificationMessage GetSelmelixGetTransactionsNotificationMessage(this JsonElement element, string propertyName) =>
            element.GetObject<SelmelixGetTransactionsNotificationMessage>(propertyName, static (x) => x.GetSelmelixGetTransactionsNotificationMessage());

        /// <summary>
        /// Try form of the property lookup; the outcome for an absent property comes from
        /// TryGetObject, not from this wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetTransactionsNotificationMessage TryGetSelmelixGetTransactionsNotificationMessage(this JsonElement element, string propertyName) =>
            element.TryGetObject<SelmelixGetTransactionsNotificationMessage>(propertyName, static (x) => x.GetSelmelixGetTransactionsNotificationMessage());

        /// <summary>
        /// Treats the element itself as the array, whereas the overload below first looks up a
        /// named property that holds it.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetTransactionsNotificationMessage> GetSelmelixGetTransactionsNotificationMessageArray(this JsonElement element) =>
            element.GetObjectArray<SelmelixGetTransactionsNotificationMessage>(static (x) => x.GetSelmelixGetTransactionsNotificationMessage());

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetTransactionsNotificationMessage> GetSelmelixGetTransactionsNotificationMessageArray(this JsonElement element, string propertyName) =>
            element.GetObjectArray<SelmelixGetTransactionsNotificationMessage>(propertyName, static (x) => x.GetSelmelixGetTransactionsNotificationMessage());

        /// <summary>
        /// Combines the property lookup of the Try form with the array walk of the Get form.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetTransactionsNotificationMessage> TryGetSelmelixGetTransactionsNotificationMessageArray(this JsonElement element, string propertyName) =>
            element.TryGetObjectArray<SelmelixGetTransactionsNotificationMessage>(propertyName, static (x) => x.GetSelmelixGetTransactionsNotificationMessage());

    }
}
#pragma warning restore 1591
