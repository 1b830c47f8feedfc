/*
 * Adds extension methods that read SelmelixBootReason values out of System.Text.Json elements by
 * forwarding each call to a generic string-enum reader with the enum type fixed, so callers need
 * not give the type argument.
 */
using Torrinix.Common.TimeSeries;
using Torrinix.Text;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol
{
    public static class SelmelixBootReasonJsonSerializer
    {
        /// <summary>
        /// Reads the element itself, not a named child, as one boot reason.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixBootReason GetSelmelixBootReason(this JsonElement element) =>
            element.GetStringEnum<SelmelixBootReason>();

        /// <summary>
        /// Reads the child property named propertyName as one boot reason.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixBootReason GetSelmelixBootReason(this JsonElement element, string propertyName) =>
            element.GetStringEnum<SelmelixBootReason>(propertyName);

        /// <summary>
        /// The nullable return type is the only difference from the overload above; which inputs
        /// give null is decided by TryGetStringEnum.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixBootReason? TryGetSelmelixBootReason(this JsonElement element, string propertyName) =>
            element.TryGetStringEnum<SelmelixBootReason>(propertyName);

        /// <summary>
        /// Treats the element itself as the array whose items are read as boot reasons.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixBootReason> GetSelmelixBootReasonArray(this JsonElement element) =>
            element.GetStringEnumArray<SelmelixBootReason>();

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixBootReason> GetSelmelixBootReasonArray(this JsonElement element, string propertyName) =>
            element.GetStringEnumArray<SelmelixBootReason>(propertyName);

        /// <summary>
        /// Unlike the single-value Try method, this Try variant declares a list type that is not
        /// nullable.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixBootReason> TryGetSelmelixBootReasonArray(this JsonElement element, string propertyName) =>
            element.TryGetStringEnumArray<SelmelixBootReason>(propertyName);
    }
}
