/*
 * Extension methods that turn JSON elements into AddTariffRequest instances, either from the
 * element itself or from a named property, singly or as read-only lists. Every path ends in the
 * internal JsonElement constructor, which reads the "tariff" property. The named and list forms
 * pass a static lambda as the allocator to the shared GetObject, TryGetObject, GetObjectArray and
 * TryGetObjectArray helpers, which locate the element or elements and call the lambda on each one.
 * The Try forms have nullable return types.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Tariffs.Requests
{
    public static class AddTariffRequestJsonSerializer
    {
        #region GetAddTariffRequest

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddTariffRequest GetAddTariffRequest(this global::System.Text.Json.JsonElement element)
        {
            // The element must be the request object itself; its "tariff" property is read by the
            // constructor.
            return new AddTariffRequest(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddTariffRequest GetAddTariffRequest(this global::System.Text.Json.JsonElement element, string propertyName)
        {
            // A static lambda captures nothing, so no closure is allocated on each call.
            return element.GetObject(propertyName, allocator: static element => element.GetAddTariffRequest());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddTariffRequest? TryGetAddTariffRequest(this global::System.Text.Json.JsonElement element, string propertyName)
        {
            // Declared nullable, so callers must handle a null result.
            return element.TryGetObject(propertyName, allocator: static element => element.GetAddTariffRequest());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<AddTariffRequest> GetAddTariffRequestArray(this global::System.Text.Json.JsonElement element)
        {
            // With no property name, the element itself is handed to the helper as the array to
            // read.
            return element.GetObjectArray(allocator: static element => element.GetAddTariffRequest());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<AddTariffRequest> GetAddTariffRequestArray(this global::System.Text.Json.JsonElement element, string propertyName)
        {
            // The named property is handed to the helper as the array, and each item is built by
            // the same allocator.
            return element.GetObjectArray(propertyName, allocator: static element => element.GetAddTariffRequest());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<AddTariffRequest>? TryGetAddTariffRequestArray(this global::System.Text.Json.JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray(propertyName, allocator: static element => element.GetAddTariffRequest());
        }

        #endregion GetAddTariffRequest
    }
}
