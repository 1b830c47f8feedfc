#nullable enable
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Collections.Generic;
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
    using Torrinix.Text.Json;
    /// <summary>
    /// Helpers to support serialization and deserialization of <see cref="IdTokenType"/>.
    /// </summary>
    public static class IdTokenTypeJsonSerializer
    {
        /// <summary>
        /// Converts a <see cref="JsonElement"/> into a <see cref="IdTokenType"/>.
        /// </summary>
        /// <param name="element">Json element with the format for <see cref="IdTokenType"/>.</param>
        /// <returns>An instance of <see cref="IdTokenType"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IdTokenType GetIdTokenType(this JsonElement element) => new IdTokenType(element);
        
        /// <summary>
        /// Converts a child property of a JSON element into a <see cref="IdTokenType"/>.
        /// </summary>
        /// <param name="element">Parent Json element containing a the child property name.</param>
        /// <param name="propertyName">Json child element property name with the format for <see cref="IdTokenType"/>.</param>
        /// <returns>An instance of <see cref="IdTokenType"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IdTokenType GetIdTokenType(this JsonElement element, string propertyName) => element.GetObject(propertyName, static x => x.GetIdTokenType());
        
        /// <summary>
        /// Converts a child property of a JSON element into a <see cref="IdTokenType"/>.
        /// </summary>
        /// <param name="element">Parent Json element containing a the child property name.</param>
        /// <param name="propertyName">Json child element property name with the format for <see cref="IdTokenType"/>.</param>
        /// <returns>An instance of <see cref="IdTokenType"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IdTokenType? TryGetIdTokenType(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, static x => x.GetIdTokenType());
        
        /// <summary>
        /// Converts a <see cref="JsonElement"/> into a <see cref="IdTokenType"/> array.
        /// </summary>
        /// <param name="element">Json element with an array of the format for <see cref="IdTokenType"/>.</param>
        /// <returns>An array of <see cref="IdTokenType"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<IdTokenType> GetIdTokenTypeArray(this JsonElement element) => element.GetObjectArray(static x => x.GetIdTokenType());
        
        
	    /// <summary>
        /// Converts a <see cref="JsonElement"/> into a <see cref="IdTokenType"/> array.
        /// </summary>
        /// <param name="element">Json element with the format for <see cref="IdTokenType"/>.</param>
        /// <param name="propertyName">Json child element property name with the format for <see cref="IdTokenType"/>.</param>
        /// <returns>An array with the format for <see cref="IdTokenType"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<IdTokenType> GetIdTokenTypeArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, static x => x.GetIdTokenType());
        
        /// <summary>
        /// Converts a <see cref="JsonElement"/> into a <see cref="IdTokenType"/> array.
        /// </summary>
        /// <param name="element">Json element with an array of the format for <see cref="IdTokenType"/>.</param>
        /// <returns>An array of <see cref="IdTokenType"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<IdTokenType> TryGetIdTokenTypeArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, static x => x.GetIdTokenType());
        
        
    }
}
