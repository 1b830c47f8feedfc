/*
 * Gives JsonElement extension methods that read HesApplicationGetControlSummaryRequest values from
 * JSON, alone or as read-only lists. The first overload is the single place the record is built,
 * directly from the element given. The other five pass a static lambda that calls it back for each
 * object a Torrinix.Text.Json helper locates, either by property name or by treating the element
 * as the array.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using Torrinix;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications
{
    public static class HesApplicationGetControlSummaryRequestJsonSerializer
    {
        /// <summary>
        /// The element must be the request object itself, because the constructor reads its fields
        /// straight from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationGetControlSummaryRequest GetHesApplicationGetControlSummaryRequest(this JsonElement element)
        {
            return new HesApplicationGetControlSummaryRequest(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationGetControlSummaryRequest GetHesApplicationGetControlSummaryRequest(this JsonElement element, string propertyName)
        {
            return element.GetObject<HesApplicationGetControlSummaryRequest>(propertyName, static _ => _.GetHesApplicationGetControlSummaryRequest());
        }

        /// <summary>
        /// Same lookup as the overload above, but through TryGetObject, which decides the result
        /// when the property is missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationGetControlSummaryRequest TryGetHesApplicationGetControlSummaryRequest(this JsonElement element, string propertyName)
        {
            return element.TryGetObject<HesApplicationGetControlSummaryRequest>(propertyName, static _ => _.GetHesApplicationGetControlSummaryRequest());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationGetControlSummaryRequest> GetHesApplicationGetControlSummaryRequestArray(this JsonElement element)
        {
            return element.GetObjectArray<HesApplicationGetControlSummaryRequest>(static _ => _.GetHesApplicationGetControlSummaryRequest());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationGetControlSummaryRequest> GetHesApplicationGetControlSummaryRequestArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray(propertyName, static _ => _.GetHesApplicationGetControlSummaryRequest());
        }

        /// <summary>
        /// The lambda is static and captures nothing, so every array entry goes through the same
        /// single-object overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationGetControlSummaryRequest> TryGetHesApplicationGetControlSummaryRequestArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray(propertyName, static _ => _.GetHesApplicationGetControlSummaryRequest());
        }
    }
}
