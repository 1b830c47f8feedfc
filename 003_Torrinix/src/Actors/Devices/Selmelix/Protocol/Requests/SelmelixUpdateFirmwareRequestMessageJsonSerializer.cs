/*
 * Turns System.Text.Json elements into SelmelixUpdateFirmwareRequestMessage values. The
 * element-level overload alone calls the message's internal JsonElement constructor, which parses
 * the nested "request" property first. Each other overload passes the
 * GetSelmelixUpdateFirmwareRequestMessage method group as the reader to a Torrinix.Text.Json
 * helper.
 */
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests
{
    /// <summary>
    /// Extension methods that read a SelmelixUpdateFirmwareRequestMessage from a JsonElement, either
    /// from the element itself or from a named property, singly or as an array.
    /// </summary>
    public static class SelmelixUpdateFirmwareRequestMessageJsonSerializer
    {

        /// <summary>
        /// Reads the element it is called on. The constructor reads that element's "request"
        /// property before anything else.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixUpdateFirmwareRequestMessage GetSelmelixUpdateFirmwareRequestMessage(this JsonElement element)
            => new SelmelixUpdateFirmwareRequestMessage(element);

        /// <summary>
        /// Looks up propertyName through GetObject; the return type is not nullable.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixUpdateFirmwareRequestMessage GetSelmelixUpdateFirmwareRequestMessage(this JsonElement element, string propertyName)
            => element.GetObject<SelmelixUpdateFirmwareRequestMessage>(propertyName, GetSelmelixUpdateFirmwareRequestMessage);

        /// <summary>
        /// Nullable counterpart of the lookup above, backed by TryGetObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixUpdateFirmwareRequestMessage? TryGetSelmelixUpdateFirmwareRequestMessage(this JsonElement element, string propertyName)
            => element.TryGetObject(propertyName, GetSelmelixUpdateFirmwareRequestMessage);

        /// <summary>
        /// Reads the element itself as an array, with no property lookup.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixUpdateFirmwareRequestMessage> GetSelmelixUpdateFirmwareRequestMessageArray(this JsonElement element)
            => element.GetObjectArray(GetSelmelixUpdateFirmwareRequestMessage);

        /// <summary>
        /// Array read of the named property through GetObjectArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixUpdateFirmwareRequestMessage> GetSelmelixUpdateFirmwareRequestMessageArray(this JsonElement element, string propertyName)
            => element.GetObjectArray(propertyName, GetSelmelixUpdateFirmwareRequestMessage);

        /// <summary>
        /// Nullable counterpart of the named array read, backed by TryGetObjectArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixUpdateFirmwareRequestMessage>? TryGetSelmelixUpdateFirmwareRequestMessageArray(this JsonElement element, string propertyName)
            => element.TryGetObjectArray(propertyName, GetSelmelixUpdateFirmwareRequestMessage);
    }
}
