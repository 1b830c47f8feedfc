/*
 * Gives JsonElement extension methods that turn JSON into
 * HesApplicationControlStatusChangedRequest values, one at a time or as read-only lists. Only the
 * first overload builds the record. Every other method hands a property name and a static lambda
 * to a Torrinix.Text.Json helper, and that lambda calls the first overload on each element the
 * helper finds. The Try variants differ only in calling the TryGet helpers, which decide what
 * happens when the property is absent.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using Torrinix;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications
{
    public static class HesApplicationControlStatusChangedRequestJsonSerializer
    {
        /// <summary>
        /// Expects the element to be the request object itself, since the constructor reads the
        /// base fields and "data" directly from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationControlStatusChangedRequest GetHesApplicationControlStatusChangedRequest(this JsonElement element)
        {
            return new HesApplicationControlStatusChangedRequest(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationControlStatusChangedRequest GetHesApplicationControlStatusChangedRequest(this JsonElement element, string propertyName)
        {
            return element.GetObject<HesApplicationControlStatusChangedRequest>(propertyName, static _ => _.GetHesApplicationControlStatusChangedRequest());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationControlStatusChangedRequest TryGetHesApplicationControlStatusChangedRequest(this JsonElement element, string propertyName)
        {
            return element.TryGetObject<HesApplicationControlStatusChangedRequest>(propertyName, static _ => _.GetHesApplicationControlStatusChangedRequest());
        }

        /// <summary>
        /// Treats the element itself as the array, whereas the next overload first looks up the
        /// named property.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationControlStatusChangedRequest> GetHesApplicationControlStatusChangedRequestArray(this JsonElement element)
        {
            return element.GetObjectArray<HesApplicationControlStatusChangedRequest>(static _ => _.GetHesApplicationControlStatusChangedRequest());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationControlStatusChangedRequest> GetHesApplicationControlStatusChangedRequestArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray(propertyName, static _ => _.GetHesApplicationControlStatusChangedRequest());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationControlStatusChangedRequest> TryGetHesApplicationControlStatusChangedRequestArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray(propertyName, static _ => _.GetHesApplicationControlStatusChangedRequest());
        }
    }
}
