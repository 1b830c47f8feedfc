/*
 * Extension methods on JsonElement that produce AddTariffResponseMessage values. The
 * single-element overload calls the internal JSON constructor. The named, optional and array
 * overloads pass it as a factory to JsonElementExtensions, which handles the lookup and iteration.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Actors.Tariffs.Responses;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Tariffs.Responses
{
    public static class AddTariffResponseMessageJsonSerializer
    {
        /// <summary>
        /// The element must be the response object, which holds "result" and the base fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddTariffResponseMessage GetAddTariffResponseMessage(this JsonElement element) =>
            new AddTariffResponseMessage(element);
        
        /// <summary>
        /// The factory is applied to propertyName's value. GetObject decides the outcome when the
        /// property is absent.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddTariffResponseMessage GetAddTariffResponseMessage(this JsonElement element, string propertyName) =>
            JsonElementExtensions.GetObject(element, propertyName, GetAddTariffResponseMessage);
        
        /// <summary>
        /// This returns null where TryGetObject finds nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddTariffResponseMessage? TryGetAddTariffResponseMessage(this JsonElement element, string propertyName) =>
            JsonElementExtensions.TryGetObject(element, propertyName, GetAddTariffResponseMessage);
        
        /// <summary>
        /// The element must be an array, and every item is built with the same factory.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddTariffResponseMessage> GetAddTariffResponseMessageArray(this JsonElement element) =>
            JsonElementExtensions.GetObjectArray(element, GetAddTariffResponseMessage);
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddTariffResponseMessage> GetAddTariffResponseMessageArray(this JsonElement element, string propertyName) =>
            JsonElementExtensions.GetObjectArray(element, propertyName, GetAddTariffResponseMessage);
        
        /// <summary>
        /// A null result stands apart from an empty list, subject to TryGetObjectArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddTariffResponseMessage>? TryGetAddTariffResponseMessageArray(this JsonElement element, string propertyName) =>
            JsonElementExtensions.TryGetObjectArray(element, propertyName, GetAddTariffResponseMessage);
    }
}
