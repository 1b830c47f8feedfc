/*
 * Reads SetVariableData records from System.Text.Json elements through extension methods on
 * JsonElement. The element-only GetSetVariableData calls the record's internal JSON constructor.
 * Every other method passes that overload as the factory to the generic GetObject, TryGetObject,
 * GetObjectArray or TryGetObjectArray helpers. Those helpers supply the element or elements that
 * the factory is applied to. All JSON parsing of the record stays in its constructor, so a new
 * field needs changing only there.
 */
namespace Torrinix.Actors.Devices.Selmelix 
{
    using System.Buffers;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using Torrinix.Actors.Devices.Selmelix;
    using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
    using Torrinix.Text.Json;
    public static class SetVariableDataJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.SetVariableData GetSetVariableData(this JsonElement element) 
        {
            // The constructor is internal, so code outside this assembly builds the record from
            // JSON only through these methods.
            return new Torrinix.Actors.Devices.Selmelix.SetVariableData(element);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.SetVariableData GetSetVariableData(this JsonElement element, string propertyName) => element.GetObject<Torrinix.Actors.Devices.Selmelix.SetVariableData>(propertyName, GetSetVariableData); 
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.SetVariableData? TryGetSetVariableData(this JsonElement element, string propertyName) => element.TryGetObject<Torrinix.Actors.Devices.Selmelix.SetVariableData>(propertyName, GetSetVariableData); 
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.SetVariableData> GetSetVariableDataArray(this JsonElement element)
        {
            return element.GetObjectArray<Torrinix.Actors.Devices.Selmelix.SetVariableData>(GetSetVariableData);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.SetVariableData> GetSetVariableDataArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray<Torrinix.Actors.Devices.Selmelix.SetVariableData>(propertyName, GetSetVariableData);
        }
        /// <summary>
        /// Only the Try forms have nullable return types; the Get forms declare a non-null result.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.SetVariableData>? TryGetSetVariableDataArray(this JsonElement element, string propertyName) => element.TryGetObjectArray<Torrinix.Actors.Devices.Selmelix.SetVariableData>(propertyName, GetSetVariableData);
    }
}
