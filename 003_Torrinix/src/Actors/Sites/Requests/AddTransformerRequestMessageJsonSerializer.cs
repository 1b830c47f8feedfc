/*
 * Extension methods on JsonElement that read AddTransformerRequestMessage values from JSON. The
 * single-argument GetAddTransformerRequestMessage is the only method that constructs a message, by
 * passing the element to the record's JSON constructor. The property-based and array-based methods
 * pass it as a delegate to JsonElementExtensions helpers. Those helpers pick out a named property
 * or each array item before applying the delegate. Paired Get and TryGet methods differ only in
 * which helper they call.
 */
#nullable enable
// ReSharper disable All
namespace Torrinix.Actors.Sites.Requests
{
    public static class AddTransformerRequestMessageJsonSerializer
    {
        /// <summary>
        /// Parses element itself as the request message. All field reading happens in the
        /// AddTransformerRequestMessage constructor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddTransformerRequestMessage GetAddTransformerRequestMessage(this System.Text.Json.JsonElement element) => new global::Torrinix.Actors.Sites.Requests.AddTransformerRequestMessage(element);

        /// <summary>
        /// Reads the value under propertyName through GetObject and parses it with the overload
        /// above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddTransformerRequestMessage GetAddTransformerRequestMessage(this System.Text.Json.JsonElement element, string propertyName) => global::Torrinix.Text.Json.JsonElementExtensions.GetObject<global::Torrinix.Actors.Sites.Requests.AddTransformerRequestMessage>(element, propertyName, GetAddTransformerRequestMessage);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddTransformerRequestMessage TryGetAddTransformerRequestMessage(this System.Text.Json.JsonElement element, string propertyName) => global::Torrinix.Text.Json.JsonElementExtensions.TryGetObject<global::Torrinix.Actors.Sites.Requests.AddTransformerRequestMessage>(element, propertyName, GetAddTransformerRequestMessage);

        /// <summary>
        /// Parses every item of the array in element with the single-element overload and returns
        /// them as a read-only list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Sites.Requests.AddTransformerRequestMessage> GetAddTransformerRequestMessageArray(this System.Text.Json.JsonElement element) => global::Torrinix.Text.Json.JsonElementExtensions.GetObjectArray<global::Torrinix.Actors.Sites.Requests.AddTransformerRequestMessage>(element, GetAddTransformerRequestMessage);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Sites.Requests.AddTransformerRequestMessage> GetAddTransformerRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName) => global::Torrinix.Text.Json.JsonElementExtensions.GetObjectArray<global::Torrinix.Actors.Sites.Requests.AddTransformerRequestMessage>(element, propertyName, GetAddTransformerRequestMessage);

        /// <summary>
        /// Same array parsing as above, starting from the property named propertyName, and routed
        /// through TryGetObjectArray.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Sites.Requests.AddTransformerRequestMessage> TryGetAddTransformerRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName) => global::Torrinix.Text.Json.JsonElementExtensions.TryGetObjectArray<global::Torrinix.Actors.Sites.Requests.AddTransformerRequestMessage>(element, propertyName, GetAddTransformerRequestMessage);
    }
}
