/*
 * Extension methods on JsonElement that produce UpdateTariffRequestMessage values. The
 * single-element overload calls the internal JSON constructor. Each other overload passes that
 * overload as a factory to a JsonElementExtensions helper, which finds a named property, an
 * optional property or an array.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Actors.Tariffs.Requests;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Tariffs.Requests
{
    public static class UpdateTariffRequestMessageJsonSerializer
    {
        /// <summary>
        /// The element must be the message object itself, because the constructor reads "request"
        /// and the base fields directly from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UpdateTariffRequestMessage GetUpdateTariffRequestMessage(this JsonElement element) =>
            new UpdateTariffRequestMessage(element);
        
        /// <summary>
        /// The factory is applied to the value of propertyName. GetObject decides what happens when
        /// the property is absent.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UpdateTariffRequestMessage GetUpdateTariffRequestMessage(this JsonElement element, string propertyName) =>
            JsonElementExtensions.GetObject(element, propertyName, GetUpdateTariffRequestMessage);
        
        /// <summary>
        /// This returns null where TryGetObject yields nothing, which lets callers treat the
        /// message as optional.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UpdateTariffRequestMessage? TryGetUpdateTariffRequestMessage(this JsonElement element, string propertyName) =>
            JsonElementExtensions.TryGetObject(element, propertyName, GetUpdateTariffRequestMessage);
        
        /// <summary>
        /// The element must itself be an array, and the factory is applied to each item in order.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UpdateTariffRequestMessage> GetUpdateTariffRequestMessageArray(this JsonElement element) =>
            JsonElementExtensions.GetObjectArray(element, GetUpdateTariffRequestMessage);
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UpdateTariffRequestMessage> GetUpdateTariffRequestMessageArray(this JsonElement element, string propertyName) =>
            JsonElementExtensions.GetObjectArray(element, propertyName, GetUpdateTariffRequestMessage);
        
        /// <summary>
        /// The nullable result lets a missing array be told apart from an empty one, subject to
        /// TryGetObjectArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UpdateTariffRequestMessage>? TryGetUpdateTariffRequestMessageArray(this JsonElement element, string propertyName) =>
            JsonElementExtensions.TryGetObjectArray(element, propertyName, GetUpdateTariffRequestMessage);
    }
}
