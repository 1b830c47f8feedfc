/*
 * Extension methods that read SubscriptionContext values from System.Text.Json elements. Each one
 * comes down to the internal JsonElement constructor, called either directly or as the per-item
 * factory given to the Torrinix.Text.Json object and array helpers. The Try forms return whatever
 * nullable result those helpers give.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Authentication
{
    public static class SubscriptionContextJsonSerializer
    {
        #region Read

        /// <summary>
        /// Reads actorId and isRewindable from this element itself, so pass the object and not its
        /// parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SubscriptionContext GetSubscriptionContext(this JsonElement element) => new SubscriptionContext(element);

        /// <summary>
        /// The property-name overloads delegate lookup and null handling to the Torrinix.Text.Json
        /// object helpers.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SubscriptionContext GetSubscriptionContext(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetSubscriptionContext);

        /// <summary>
        /// Nullable counterpart of the property-name overload above; the helper decides when null
        /// is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SubscriptionContext? TryGetSubscriptionContext(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetSubscriptionContext);

        /// <summary>
        /// Passes the single-element overload as the factory that builds each item.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SubscriptionContext> GetSubscriptionContextArray(this JsonElement element) => element.GetObjectArray(GetSubscriptionContext);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SubscriptionContext> GetSubscriptionContextArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetSubscriptionContext);

        /// <summary>
        /// Same factory as the list overloads, with the helper's nullable result passed through
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SubscriptionContext>? TryGetSubscriptionContextArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetSubscriptionContext);

        #endregion
    }
}
