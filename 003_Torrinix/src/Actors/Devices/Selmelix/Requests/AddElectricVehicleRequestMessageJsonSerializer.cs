/*
 * Extension methods that read AddElectricVehicleRequestMessage values from a JsonElement. The
 * single-element reader passes the element to the internal JSON constructor, which reads the
 * definition under "request". The property, Try and array variants hand that reader as a method
 * group to the shared GetObject, TryGetObject, GetObjectArray and TryGetObjectArray helpers.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;
using Torrinix.Actors.Devices.ElectricVehicles;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    public static class AddElectricVehicleRequestMessageJsonSerializer
    {
        /// <summary>
        /// The element must be the request object itself, and every other method here builds
        /// requests through this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddElectricVehicleRequestMessage GetAddElectricVehicleRequestMessage(this JsonElement element) => new AddElectricVehicleRequestMessage(element);

        /// <summary>
        /// Reads the request held under propertyName of this element.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddElectricVehicleRequestMessage GetAddElectricVehicleRequestMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetAddElectricVehicleRequestMessage);

        /// <summary>
        /// Same lookup through TryGetObject instead of GetObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddElectricVehicleRequestMessage TryGetAddElectricVehicleRequestMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetAddElectricVehicleRequestMessage);

        /// <summary>
        /// This element is the array, and each item becomes one request.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddElectricVehicleRequestMessage> GetAddElectricVehicleRequestMessageArray(this JsonElement element) => element.GetObjectArray(GetAddElectricVehicleRequestMessage);

        /// <summary>
        /// The array is taken from the propertyName child instead of this element.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddElectricVehicleRequestMessage> GetAddElectricVehicleRequestMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetAddElectricVehicleRequestMessage);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddElectricVehicleRequestMessage> TryGetAddElectricVehicleRequestMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetAddElectricVehicleRequestMessage);
    }
}
