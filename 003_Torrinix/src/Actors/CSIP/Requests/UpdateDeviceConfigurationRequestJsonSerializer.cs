using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.CSIP.Requests
{
    /// <summary>
    /// The array deserializer for the <see cref="IUpdateDeviceConfigurationRequest"/> class.
    /// </summary>
    public static class UpdateDeviceConfigurationRequestJsonSerializer
    {
        /// <summary>
        /// Gets the <see cref="IUpdateDeviceConfigurationRequest"/> from the current <see cref="JsonElement"/>.
        /// </summary>
        /// <param name="element">The current <see cref="JsonElement"/> to get the <see cref="IUpdateDeviceConfigurationRequest"/> from.</param>
        /// <returns>A new <see cref="IUpdateDeviceConfigurationRequest"/> instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UpdateDeviceConfigurationRequest GetUpdateDeviceConfigurationRequest(this JsonElement element)
        {
            // Builds the request from an element that is itself the JSON object, not a property
            // holding it.
            return new UpdateDeviceConfigurationRequest(element);
        }

        /// <summary>
        /// Gets the <see cref="IUpdateDeviceConfigurationRequest"/> from the current <see cref="JsonElement"/> specified by the <paramref name="propertyName"/>.
        /// </summary>
        /// <param name="element">The current <see cref="JsonElement"/> to get the <see cref="IUpdateDeviceConfigurationRequest"/> from.</param>
        /// <param name="propertyName">The name of the property that contains the <see cref="IUpdateDeviceConfigurationRequest"/> value.</param>
        /// <returns>A new <see cref="IUpdateDeviceConfigurationRequest"/> instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UpdateDeviceConfigurationRequest GetUpdateDeviceConfigurationRequest(this JsonElement element, string propertyName)
        {
            // Reads the object held by the named property, using the single-element overload for
            // the conversion. Unlike the Try variant, the result is non-nullable.
            return element.GetObject(propertyName, GetUpdateDeviceConfigurationRequest);
        }

        /// <summary>
        /// Tries to get the <see cref="IUpdateDeviceConfigurationRequest"/> from the current <see cref="JsonElement"/> specified by the <paramref name="propertyName"/>.
        /// </summary>
        /// <param name="element">The current <see cref="JsonElement"/> to get the <see cref="IUpdateDeviceConfigurationRequest"/> from.</param>
        /// <param name="propertyName">The name of the property that contains the <see cref="IUpdateDeviceConfigurationRequest"/> value.</param>
        /// <returns>A new <see cref="IUpdateDeviceConfigurationRequest"/> instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UpdateDeviceConfigurationRequest? TryGetUpdateDeviceConfigurationRequest(this JsonElement element, string propertyName)
        {
            // Same conversion as the Get variant, but the return type is nullable, so callers must
            // handle a null request.
            return element.TryGetObject(propertyName, GetUpdateDeviceConfigurationRequest);
        }

        /// <summary>
        /// Gets the <see cref="IReadOnlyList{IUpdateDeviceConfigurationRequest}"/> from the current <see cref="JsonElement"/>.
        /// </summary>
        /// <param name="element">The current <see cref="JsonElement"/> to get the <see cref="IReadOnlyList{IUpdateDeviceConfigurationRequest}"/> from.</param>
        /// <returns>A new <see cref="IReadOnlyList{IUpdateDeviceConfigurationRequest}"/> instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UpdateDeviceConfigurationRequest> GetUpdateDeviceConfigurationRequestArray(this JsonElement element)
        {
            // Treats the current element as a JSON array and converts each item into a request, in
            // array order.
            return element.GetObjectArray(GetUpdateDeviceConfigurationRequest);
        }

        /// <summary>
        /// Gets the <see cref="IReadOnlyList{IUpdateDeviceConfigurationRequest}"/> from the current <see cref="JsonElement"/> specified by the <paramref name="propertyName"/>.
        /// </summary>
        /// <param name="element">The current <see cref="JsonElement"/> to get the <see cref="IReadOnlyList{IUpdateDeviceConfigurationRequest}"/> from.</param>
        /// <param name="propertyName">The name of the property that contains the <see cref="IReadOnlyList{IUpdateDeviceConfigurationRequest}"/> value.</param>
        /// <returns>A new <see cref="IReadOnlyList{IUpdateDeviceConfigurationRequest}"/> instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UpdateDeviceConfigurationRequest> GetUpdateDeviceConfigurationRequestArray(this JsonElement element, string propertyName)
        {
            // Reads the array held by the named property and converts each item with the
            // single-element overload.
            return element.GetObjectArray(propertyName, GetUpdateDeviceConfigurationRequest);
        }

        /// <summary>
        /// Gets the <see cref="IReadOnlyList{IUpdateDeviceConfigurationRequest}"/> from the current <see cref="JsonElement"/> specified by the <paramref name="propertyName"/>.
        /// </summary>
        /// <param name="element">The current <see cref="JsonElement"/> to get the <see cref="IReadOnlyList{IUpdateDeviceConfigurationRequest}"/> from.</param>
        /// <param name="propertyName">The name of the property that contains the <see cref="IReadOnlyList{IUpdateDeviceConfigurationRequest}"/> value.</param>
        /// <returns>A new <see cref="IReadOnlyList{IUpdateDeviceConfigurationRequest}"/> instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UpdateDeviceConfigurationRequest>? TryGetUpdateDeviceConfigurationRequestArray(this JsonElement element, string propertyName)
        {
            // Nullable counterpart of the named-array reader; callers must handle a null list.
            return element.TryGetObjectArray(propertyName, GetUpdateDeviceConfigurationRequest);
        }
    }
}
