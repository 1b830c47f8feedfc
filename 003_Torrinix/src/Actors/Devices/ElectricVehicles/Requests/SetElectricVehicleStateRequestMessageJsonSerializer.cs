using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.ElectricVehicles.Requests
{
    /// <summary>
    /// SetElectricVehicleStateRequestMessage Json class factory functions. 
    /// </summary>
    public static class SetElectricVehicleStateRequestMessageJsonSerializer
    {
        #region JsonSerializer Methods

            /// <summary>
            /// Get an SetElectricVehicleStateRequestMessage instance from a JSON element.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static SetElectricVehicleStateRequestMessage GetSetElectricVehicleStateRequestMessage(this JsonElement element)
            {
                // The element must be the whole message object: the base constructor reads its
                // fields, and the "request" property is required.
                return new SetElectricVehicleStateRequestMessage(element);
            }

            /// <summary>
            /// Get an SetElectricVehicleStateRequestMessage instance from a JSON property.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static SetElectricVehicleStateRequestMessage? GetSetElectricVehicleStateRequestMessage(this JsonElement element, string propertyName)
            {
                // Use this form when the named property must be present; the Try form yields null
                // instead.
                return element.GetObject(propertyName, GetSetElectricVehicleStateRequestMessage); 
            }

            /// <summary>
            /// Try to get an SetElectricVehicleStateRequestMessage instance from a JSON property. Returns null if not found.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static SetElectricVehicleStateRequestMessage? TryGetSetElectricVehicleStateRequestMessage(this JsonElement element, string propertyName)
            {
                // A missing property yields null instead of failing.
                return element.TryGetObject(propertyName, GetSetElectricVehicleStateRequestMessage); 
            }

            /// <summary>
            /// Get an array of SetElectricVehicleStateRequestMessage instances from a JSON property as a <see cref="IReadOnlyList{T}"/>.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static IReadOnlyList<SetElectricVehicleStateRequestMessage> GetSetElectricVehicleStateRequestMessageArray(this JsonElement element)
            {
                // The element itself must be the array; every item must be a full message with a
                // "request" property.
                return element.GetObjectArray(GetSetElectricVehicleStateRequestMessage); 
            }

            /// <summary>
            /// Get an array of SetElectricVehicleStateRequestMessage instances from a named property as a <see cref="IReadOnlyList{T}"/>.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static IReadOnlyList<SetElectricVehicleStateRequestMessage> GetSetElectricVehicleStateRequestMessageArray(this JsonElement element, string propertyName)
            {
                // Each item goes through the same JSON constructor, so one item without "request"
                // affects the whole call.
                return element.GetObjectArray(propertyName, GetSetElectricVehicleStateRequestMessage); 
            }

            /// <summary>
            /// Try to get an array of SetElectricVehicleStateRequestMessage instances from a named property as a <see cref="IReadOnlyList{T}"/>.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static IReadOnlyList<SetElectricVehicleStateRequestMessage>? TryGetSetElectricVehicleStateRequestMessageArray(this JsonElement element, string propertyName)
            {
                // Yields null when the property is absent, not an empty list.
                return element.TryGetObjectArray(propertyName, GetSetElectricVehicleStateRequestMessage); 
            }

            #endregion

    }
}
