using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests
{
    /// <summary>
    /// Adapter implementation for converter methods from JsonElement to AddSigningAuthorityRequestMessage.  
    /// </summary>
    public static class AddSigningAuthorityRequestMessageJsonSerializer
    {
        
        /// <summary>
        /// Returns an instance of <see cref="AddSigningAuthorityRequestMessage" /> converted from JsonElement element.
        /// </summary>
        /// <param name="element">Source JsonElement containing the raw data.</param>
        /// <returns>An instance of <see cref="AddSigningAuthorityRequestMessage"/> allocated and populated from the provided JsonElement.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddSigningAuthorityRequestMessage GetAddSigningAuthorityRequestMessage(this JsonElement element) => new AddSigningAuthorityRequestMessage(element);

        /// <summary>
        /// Returns an instance of <see cref="AddSigningAuthorityRequestMessage" /> from JsonElement within property named propertyName.
        /// </summary>
        /// <param name="element">Source JsonElement containing the raw data for the named property.</param>
        /// <param name="propertyName">Name of the property containing the object data.</param>
        /// <returns>An instance of <see cref="AddSigningAuthorityRequestMessage"/> allocated and populated from the provided JsonElement's named property.</returns>
        /// <exception cref="MissingFieldException">Thrown when field propertyName is missing.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddSigningAuthorityRequestMessage GetAddSigningAuthorityRequestMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetAddSigningAuthorityRequestMessage);
        
        /// <summary>
        /// Returns an instance of <see cref="AddSigningAuthorityRequestMessage" /> if propertyName exists as a sub-element and its value is not null.
        /// </summary>
        /// <param name="element">Source JsonElement containing the complete data for this object.</param>
        /// <param name="propertyName">Name of the property containing the object data.</param>
        /// <returns>An instance of <see cref="AddSigningAuthorityRequestMessage"/> when propertyName exists with a value, otherwise null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddSigningAuthorityRequestMessage? TryGetAddSigningAuthorityRequestMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetAddSigningAuthorityRequestMessage);

        /// <summary>
        /// Returns an array of instance <see cref="AddSigningAuthorityRequestMessage" /> from element.
        /// </summary>
        /// <param name="element">Source JsonElement containing the data for this object.</param>
        /// <returns>A list of <see cref="AddSigningAuthorityRequestMessage"/> allocated and populated from the provided JsonElement.</returns>
        /// <exception cref="MissingFieldException">Thrown when element does not exist.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddSigningAuthorityRequestMessage> GetAddSigningAuthorityRequestMessageArray(this JsonElement element) => element.GetObjectArray(GetAddSigningAuthorityRequestMessage);


        /// <summary>
        /// Returns an array of instance <see cref="AddSigningAuthorityRequestMessage" /> from within property's value.
        /// </summary>
        /// <param name="element">Source JsonElement containing the data for this object.</param>
        /// <param name="propertyName">Name of the property containing the json array to deserialize.</param>
        /// <returns>A list of <see cref="AddSigningAuthorityRequestMessage"/> allocated and populated from the provided JsonElement.</returns>
        /// <exception cref="MissingFieldException">Thrown when any field is missing.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddSigningAuthorityRequestMessage> GetAddSigningAuthorityRequestMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetAddSigningAuthorityRequestMessage);

        /// <summary>
        /// Returns an array of instance <see cref="AddSigningAuthorityRequestMessage" /> if propertyName exists as a sub-element and its value is not null.
        /// </summary>
        /// <param name="element">Source JsonElement containing the complete data for this object.</param>
        /// <param name="propertyName">Name of the property containing the json array to deserialize.</param>
        /// <returns>A list of <see cref="AddSigningAuthorityRequestMessage"/> when propertyName exists with a value, otherwise null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddSigningAuthorityRequestMessage>? TryGetAddSigningAuthorityRequestMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetAddSigningAuthorityRequestMessage);
    }
}
