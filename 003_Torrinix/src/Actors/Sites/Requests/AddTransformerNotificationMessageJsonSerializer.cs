/*
 * Extension methods on JsonElement that read AddTransformerNotificationMessage values from JSON.
 * Only the single-argument GetAddTransformerNotificationMessage builds an instance, by calling the
 * record's internal JSON constructor. Every other method passes that method as a delegate to a
 * JsonElementExtensions helper. The helper selects a named property or walks an array and applies
 * the delegate to each element it yields. The Get and TryGet variants differ only in which helper
 * they call, so any difference in how missing properties are handled comes from those helpers.
 */
#nullable enable
// ReSharper disable All
namespace Torrinix.Actors.Sites.Requests
{
    public static class AddTransformerNotificationMessageJsonSerializer
    {
        /// <summary>
        /// Treats the element itself as the message object. The record's constructor does all the
        /// parsing, so this is the one place where parsing enters this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddTransformerNotificationMessage GetAddTransformerNotificationMessage(this System.Text.Json.JsonElement element) => new global::Torrinix.Actors.Sites.Requests.AddTransformerNotificationMessage(element);

        /// <summary>
        /// Looks up propertyName on element through GetObject, then parses the child value with the
        /// single-argument overload above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddTransformerNotificationMessage GetAddTransformerNotificationMessage(this System.Text.Json.JsonElement element, string propertyName) => global::Torrinix.Text.Json.JsonElementExtensions.GetObject<global::Torrinix.Actors.Sites.Requests.AddTransformerNotificationMessage>(element, propertyName, GetAddTransformerNotificationMessage);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddTransformerNotificationMessage TryGetAddTransformerNotificationMessage(this System.Text.Json.JsonElement element, string propertyName) => global::Torrinix.Text.Json.JsonElementExtensions.TryGetObject<global::Torrinix.Actors.Sites.Requests.AddTransformerNotificationMessage>(element, propertyName, GetAddTransformerNotificationMessage);

        /// <summary>
        /// Reads element as an array, turning each item into a message through the same delegate,
        /// and returns the results as a read-only list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Sites.Requests.AddTransformerNotificationMessage> GetAddTransformerNotificationMessageArray(this System.Text.Json.JsonElement element) => global::Torrinix.Text.Json.JsonElementExtensions.GetObjectArray<global::Torrinix.Actors.Sites.Requests.AddTransformerNotificationMessage>(element, GetAddTransformerNotificationMessage);

        /// <summary>
        /// Same as the array overload above, but starts from the array stored under propertyName
        /// instead of from element itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Sites.Requests.AddTransformerNotificationMessage> GetAddTransformerNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName) => global::Torrinix.Text.Json.JsonElementExtensions.GetObjectArray<global::Torrinix.Actors.Sites.Requests.AddTransformerNotificationMessage>(element, propertyName, GetAddTransformerNotificationMessage);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Sites.Requests.AddTransformerNotificationMessage> TryGetAddTransformerNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName) => global::Torrinix.Text.Json.JsonElementExtensions.TryGetObjectArray<global::Torrinix.Actors.Sites.Requests.AddTransformerNotificationMessage>(element, propertyName, GetAddTransformerNotificationMessage);
    }
}
