/*
 * Extension methods that turn a JsonElement into one SelmelixTransactionEventRequest, a property
 * holding one, or a read-only list of them. All field parsing sits in the
 * SelmelixTransactionEventRequest constructor. The methods here only choose where in the JSON to
 * look, and every method except the first relies on JsonElementExtensions for that lookup.
 */
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix
{
    #region JSON

    /// <summary>
    /// JSON readers for SelmelixTransactionEventRequest; the single-element overload is the converter
    /// every other overload hands to the shared JsonElementExtensions helpers.
    /// </summary>
    public static class SelmelixTransactionEventRequestJsonSerializer
    {
        /// <summary>
        /// To change how a request is read, change the constructor, because every overload below
        /// reaches it through this method group.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixTransactionEventRequest GetSelmelixTransactionEventRequest(this JsonElement element)
            => new SelmelixTransactionEventRequest(element);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixTransactionEventRequest GetSelmelixTransactionEventRequest(this JsonElement element, string propertyName)
            => JsonElementExtensions.GetObject(element, propertyName, GetSelmelixTransactionEventRequest);

        /// <summary>
        /// The return type is the plain class type, and what it yields when the property is absent
        /// is decided by JsonElementExtensions.TryGetObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixTransactionEventRequest TryGetSelmelixTransactionEventRequest(this JsonElement element, string propertyName)
            => JsonElementExtensions.TryGetObject(element, propertyName, GetSelmelixTransactionEventRequest);

        /// <summary>
        /// There is no property name here, so element itself is handed to GetObjectArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixTransactionEventRequest> GetSelmelixTransactionEventRequestArray(this JsonElement element)
            => JsonElementExtensions.GetObjectArray(element, GetSelmelixTransactionEventRequest);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixTransactionEventRequest> GetSelmelixTransactionEventRequestArray(this JsonElement element, string propertyName)
            => JsonElementExtensions.GetObjectArray(element, propertyName, GetSelmelixTransactionEventRequest);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixTransactionEventRequest> TryGetSelmelixTransactionEventRequestArray(this JsonElement element, string propertyName)
            => JsonElementExtensions.TryGetObjectArray(element, propertyName, GetSelmelixTransactionEventRequest);
    }

    #endregion
}
