#nullable enable
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Collections.Generic;
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
    using Torrinix.Text.Json;
    /// <summary>
    /// Helpers to support serialization and deserialization of <see cref="IdTokenStandard"/>.
    /// </summary>
    public static class IdTokenStandardJsonSerializer
    {
        /// <summary>
        /// Converts a <see cref="JsonElement"/> into a <see cref="IdTokenStandard"/>.
        /// </summary>
        /// <param name="element">Json element with the enum value as a string.</param>
        /// <returns>An instance of <see cref="IdTokenStandard"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IdTokenStandard GetIdTokenStandard(this JsonElement element) => element.GetStringEnum<IdTokenStandard>();
        
        /// <summary>
        /// Converts a child property of a JSON element into a <see cref="IdTokenStandard"/>.
        /// </summary>
        /// <param name="element">Parent Json element containing a the child property name with the enum value as a string.</param>
        /// <param name="propertyName">Json child element property name with the enum value as a string.</param>
        /// <returns>An instance of <see cref="IdTokenStandard"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IdTokenStandard GetIdTokenStandard(this JsonElement element, string propertyName) => element.GetStringEnum<IdTokenStandard>(propertyName);
        
        /// <summary>
        /// Converts a child property of a JSON element into a <see cref="IdTokenStandard"/>.
        /// </summary>
        /// <param name="element">Parent Json element containing a the child property name with the enum value as a string.</param>
        /// <param name="propertyName">Json child element property name with the enum value as a string.</param>
        /// <returns>An instance of <see cref="IdTokenStandard"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IdTokenStandard? TryGetIdTokenStandard(this JsonElement element, string propertyName) => element.TryGetStringEnum<IdTokenStandard>(propertyName);
        
        /// <summary>
        /// Converts a <see cref="JsonElement"/> into a <see cref="IdTokenStandard"/> array.
        /// </summary>
        /// <param name="element">Json element with an array of enum values as strings.</param>
        /// <returns>An array of <see cref="IdTokenStandard"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<IdTokenStandard> GetIdTokenStandardArray(this JsonElement element) => element.GetStringEnumArray<IdTokenStandard>();
        
        
	    /// <summary>
        /// Converts a <see cref="JsonElement"/> into a <see cref="IdTokenStandard"/> array.
        /// </summary>
        /// <param name="element">Json element with the enum value as a string.</param>
        /// <param name="propertyName">Json child element property name with the enum value as a string.</param>
        /// <returns>An array with the format for <see cref="IdTokenStandard"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<IdTokenStandard> GetIdTokenStandardArray(this JsonElement element, string propertyName) => element.GetStringEnumArray<IdTokenStandard>(propertyName);
        
        /// <summary>
        /// Converts a <see cref="JsonElement"/> into a <see cref="IdTokenStandard"/> array.
        /// </summary>
        /// <param name="element">Json element with an array of enum values as strings.</param>
        /// <returns>An array of <see cref="IdTokenStandard"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<IdTokenStandard> TryGetIdTokenStandardArray(this JsonElement element, string propertyName) => element.TryGetStringEnumArray<IdTokenStandard>(propertyName);
        
        
    }
}
