#nullable enable
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Collections.Generic;
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
    using Torrinix.Text.Json;
    /// <summary>
    /// Helpers to support serialization and deserialization of <see cref="SetDisplayMessageRequest"/>.
    /// </summary>
    public static class SetDisplayMessageRequestJsonSerializer
    {
        /// <summary>
        /// Converts a <see cref="JsonElement"/> into a <see cref="SetDisplayMessageRequest"/>.
        /// </summary>
        /// <param name="element">Json element with the format for <see cref="SetDisplayMessageRequest"/>.</param>
        /// <returns>An instance of <see cref="SetDisplayMessageRequest"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetDisplayMessageRequest GetSetDisplayMessageRequest(this JsonElement element) => new SetDisplayMessageRequest(element);
        
        /// <summary>
        /// Converts a child property of a JSON element into a <see cref="SetDisplayMessageRequest"/>.
        /// </summary>
        /// <param name="element">Parent Json element containing a the child property name.</param>
        /// <param name="propertyName">Json child element property name with the format for <see cref="SetDisplayMessageRequest"/>.</param>
        /// <returns>An instance of <see cref="SetDisplayMessageRequest"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetDisplayMessageRequest GetSetDisplayMessageRequest(this JsonElement element, string propertyName) => element.GetObject(propertyName, static x => x.GetSetDisplayMessageRequest());
        
        /// <summary>
        /// Converts a child property of a JSON element into a <see cref="SetDisplayMessageRequest"/>.
        /// </summary>
        /// <param name="element">Parent Json element containing a the child property name.</param>
        /// <param name="propertyName">Json child element property name with the format for <see cref="SetDisplayMessageRequest"/>.</param>
        /// <returns>An instance of <see cref="SetDisplayMessageRequest"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetDisplayMessageRequest? TryGetSetDisplayMessageRequest(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, static x => x.GetSetDisplayMessageRequest());
        
        /// <summary>
        /// Converts a <see cref="JsonElement"/> into a <see cref="SetDisplayMessageRequest"/> array.
        /// </summary>
        /// <param name="element">Json element with an array of the format for <see cref="SetDisplayMessageRequest"/>.</param>
        /// <returns>An array of <see cref="SetDisplayMessageRequest"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SetDisplayMessageRequest> GetSetDisplayMessageRequestArray(this JsonElement element) => element.GetObjectArray(static x => x.GetSetDisplayMessageRequest());
        
        
	    /// <summary>
        /// Converts a <see cref="JsonElement"/> into a <see cref="SetDisplayMessageRequest"/> array.
        /// </summary>
        /// <param name="element">Json element with the format for <see cref="SetDisplayMessageRequest"/>.</param>
        /// <param name="propertyName">Json child element property name with the format for <see cref="SetDisplayMessageRequest"/>.</param>
        /// <returns>An array with the format for <see cref="SetDisplayMessageRequest"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SetDisplayMessageRequest> GetSetDisplayMessageRequestArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, static x => x.GetSetDisplayMessageRequest());
        
        /// <summary>
        /// Converts a <see cref="JsonElement"/> into a <see cref="SetDisplayMessageRequest"/> array.
        /// </summary>
        /// <param name="element">Json element with an array of the format for <see cref="SetDisplayMessageRequest"/>.</param>
        /// <returns>An array of <see cref="SetDisplayMessageRequest"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SetDisplayMessageRequest> TryGetSetDisplayMessageRequestArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, static x => x.GetSetDisplayMessageRequest());
        
        
    }
}
