using Torrinix;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

#nullable enable

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
    /// <summary>
    /// JSON Deserialization methods for OperationalStatus.
    /// </summary>
    public static class OperationalStatusJsonSerializer
    {
        /// <summary>
        /// Gets OperationalStatus.
        /// </summary>
        /// <param name="element">Containing element.</param>
        /// <returns>OperationalStatus.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static OperationalStatus GetOperationalStatus(this JsonElement element) =>
            element.GetStringEnum<OperationalStatus>();

        /// <summary>
        /// Gets OperationalStatus.
        /// </summary>
        /// <param name="element">Containing element.</param>
        /// <param name="propertyName">Property name.</param>
        /// <returns>OperationalStatus.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static OperationalStatus GetOperationalStatus(this JsonElement element, string propertyName) =>
            element.GetStringEnum<OperationalStatus>(propertyName);

        /// <summary>
        /// Tries to get OperationalStatus.
        /// </summary>
        /// <param name="element">Containing element.</param>
        /// <param name="propertyName">Property name.</param>
        /// <returns>OperationalStatus if found, otherwise null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static OperationalStatus? TryGetOperationalStatus(this JsonElement element, string propertyName) =>
            element.TryGetStringEnum<OperationalStatus>(propertyName);

        /// <summary>
        /// Gets OperationalStatus array.
        /// </summary>
        /// <param name="element">Containing element.</param>
        /// <returns>OperationalStatus array.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<OperationalStatus> GetOperationalStatusArray(this JsonElement element) =>
            element.GetStringEnumArray<OperationalStatus>();

        /// <summary>
        /// Gets OperationalStatus array.
        /// </summary>
        /// <param name="element">Containing element.</param>
        /// <param name="propertyName">Property name.</param>
        /// <returns>OperationalStatus array.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<OperationalStatus> GetOperationalStatusArray(this JsonElement element, string propertyName) =>
            element.GetStringEnumArray<OperationalStatus>(propertyName);

        /// <summary>
        /// Tries to get OperationalStatus array.
        /// </summary>
        /// <param name="element">Containing element.</param>
        /// <param name="propertyName">Property name.</param>
        /// <returns>OperationalStatus if found, otherwise null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<OperationalStatus> TryGetOperationalStatusArray(this JsonElement element, string propertyName) =>
            element.TryGetStringEnumArray<OperationalStatus>(propertyName);
    }
}
