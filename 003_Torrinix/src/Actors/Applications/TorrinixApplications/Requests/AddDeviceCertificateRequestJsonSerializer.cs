using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests
{
    /// <summary>
    /// Adapter implementation for converter methods from JsonElement to AddDeviceCertificateRequest.  
    /// </summary>
    public static class AddDeviceCertificateRequestJsonSerializer
    {
        
        /// <summary>
        /// Returns an instance of <see cref="AddDeviceCertificateRequest" /> converted from JsonElement element.
        /// </summary>
        /// <param name="element">Source JsonElement containing the raw data.</param>
        /// <returns>An instance of <see cref="AddDeviceCertificateRequest"/> allocated and populated from the provided JsonElement.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddDeviceCertificateRequest GetAddDeviceCertificateRequest(this JsonElement element) => new AddDeviceCertificateRequest(element);

        /// <summary>
        /// Returns an instance of <see cref="AddDeviceCertificateRequest" /> from JsonElement within property named propertyName.
        /// </summary>
        /// <param name="element">Source JsonElement containing the raw data for the named property.</param>
        /// <param name="propertyName">Name of the property containing the object data.</param>
        /// <returns>An instance of <see cref="AddDeviceCertificateRequest"/> allocated and populated from the provided JsonElement's named property.</returns>
        /// <exception cref="MissingFieldException">Thrown when field propertyName is missing.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddDeviceCertificateRequest GetAddDeviceCertificateRequest(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetAddDeviceCertificateRequest);
        
        /// <summary>
        /// Returns an instance of <see cref="AddDeviceCertificateRequest" /> if propertyName exists as a sub-element and its value is not null.
        /// </summary>
        /// <param name="element">Source JsonElement containing the complete data for this object.</param>
        /// <param name="propertyName">Name of the property containing the object data.</param>
        /// <returns>An instance of <see cref="AddDeviceCertificateRequest"/> when propertyName exists with a value, otherwise null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddDeviceCertificateRequest? TryGetAddDeviceCertificateRequest(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetAddDeviceCertificateRequest);

        /// <summary>
        /// Returns an array of instance <see cref="AddDeviceCertificateRequest" /> from element.
        /// </summary>
        /// <param name="element">Source JsonElement containing the data for this object.</param>
        /// <returns>A list of <see cref="AddDeviceCertificateRequest"/> allocated and populated from the provided JsonElement.</returns>
        /// <exception cref="MissingFieldException">Thrown when element does not exist.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddDeviceCertificateRequest> GetAddDeviceCertificateRequestArray(this JsonElement element) => element.GetObjectArray(GetAddDeviceCertificateRequest);


        /// <summary>
        /// Returns an array of instance <see cref="AddDeviceCertificateRequest" /> from within property's value.
        /// </summary>
        /// <param name="element">Source JsonElement containing the data for this object.</param>
        /// <param name="propertyName">Name of the property containing the json array to deserialize.</param>
        /// <returns>A list of <see cref="AddDeviceCertificateRequest"/> allocated and populated from the provided JsonElement.</returns>
        /// <exception cref="MissingFieldException">Thrown when any field is missing.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddDeviceCertificateRequest> GetAddDeviceCertificateRequestArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetAddDeviceCertificateRequest);

        /// <summary>
        /// Returns an array of instance <see cref="AddDeviceCertificateRequest" /> if propertyName exists as a sub-element and its value is not null.
        /// </summary>
        /// <param name="element">Source JsonElement containing the complete data for this object.</param>
        /// <param name="propertyName">Name of the property containing the json array to deserialize.</param>
        /// <returns>A list of <see cref="AddDeviceCertificateRequest"/> when propertyName exists with a value, otherwise null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddDeviceCertificateRequest>? TryGetAddDeviceCertificateRequestArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetAddDeviceCertificateRequest);
    }
}
