/*
 * Extension methods that read AddEnergyStorageSystemRequestMessage values from System.Text.Json
 * elements. Every overload ends in the single-element reader, which calls the internal JSON
 * constructor. The other overloads pass that reader as a delegate to the shared GetObject,
 * TryGetObject and GetObjectArray helpers, which handle the property lookup or the array.
 */
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    using JsonSerializer = AddEnergyStorageSystemRequestMessageJsonSerializer;
    using XmlSerializer = AddEnergyStorageSystemRequestMessageXmlSerializer;

    public static class AddEnergyStorageSystemRequestMessageJsonSerializer
    {
        /// <summary>
        /// Treats the element itself as the message object; no property lookup happens here.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddEnergyStorageSystemRequestMessage GetAddEnergyStorageSystemRequestMessage(this JsonElement element) =>
            new AddEnergyStorageSystemRequestMessage(element);

        /// <summary>
        /// Looks up propertyName first, then hands the value found to the single-element reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddEnergyStorageSystemRequestMessage GetAddEnergyStorageSystemRequestMessage(this JsonElement element, string propertyName) =>
            element.GetObject(propertyName, GetAddEnergyStorageSystemRequestMessage);

        /// <summary>
        /// Same lookup as the Get form, but its declared return type is nullable, unlike the Get
        /// form's.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddEnergyStorageSystemRequestMessage? TryGetAddEnergyStorageSystemRequestMessage(this JsonElement element, string propertyName) =>
            element.TryGetObject(propertyName, GetAddEnergyStorageSystemRequestMessage);

        /// <summary>
        /// With no property name, the element itself is read as an array, and each item is parsed
        /// by the single-element reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddEnergyStorageSystemRequestMessage> GetAddEnergyStorageSystemRequestMessageArray(this JsonElement element) =>
            element.GetObjectArray(GetAddEnergyStorageSystemRequestMessage);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddEnergyStorageSystemRequestMessage> GetAddEnergyStorageSystemRequestMessageArray(this JsonElement element, string propertyName) =>
            element.GetObjectArray(propertyName, GetAddEnergyStorageSystemRequestMessage);

        /// <summary>
        /// Combines the property lookup with array reading; its result type is nullable, unlike the
        /// Get array form's.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddEnergyStorageSystemRequestMessage>? TryGetAddEnergyStorageSystemRequestMessageArray(this JsonElement element, string propertyName) =>
            element.TryGetObjectArray(propertyName, GetAddEnergyStorageSystemRequestMessage);
    }
}
