namespace Torrinix.Actors.Devices.Selmelix.Components
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.CompilerServices;
    using System.Text.Json;

    using Torrinix.Text.Json;

    /// <summary>
    /// Provides helpers to read <see cref="PhotoVoltaic"/> objects from JSON.
    /// </summary>
    public static class PhotoVoltaicJsonSerializer
    {
        #region Methods

        /// <summary>
        /// Gets the <see cref="PhotoVoltaic" /> object from the JSON as an required element.
        /// </summary>
        /// <param name="element">Element to read from.</param>
        /// <returns>
        /// The <see cref="PhotoVoltaic"/>.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">source or map is null.</exception>
        /// <exception cref="KeyNotFoundException">propertyName did not exist in json document.</exception>
        /// <exception cref="ValidationException">map key was not found.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static PhotoVoltaic GetPhotoVoltaic(this JsonElement element)
        {
            // Builds the record directly from this element, so the element must be the object
            // itself, not its parent. PhotoVoltaic reads "activePower", "curtail" and
            // "reactivePower" as optional doubles, and reads "state" through the communication
            // state reader rather than a try reader. The property name "state" matches the
            // JsonPropertyName on CommunicationState.
            return new PhotoVoltaic(element);
        }

        /// <summary>
        /// Gets the <see cref="PhotoVoltaic"/> object from the JSON element as an required element.
        /// </summary>
        /// <param name="element">Element to read from.</param>
        /// <param name="propertyName">Property name on element to read.</param>
        /// <returns>
        /// The <see cref="PhotoVoltaic"/>.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">source or map is null.</exception>
        /// <exception cref="KeyNotFoundException">propertyName did not exist in json document.</exception>
        /// <exception cref="ValidationException">map key was not found.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static PhotoVoltaic GetPhotoVoltaic(this JsonElement element, string propertyName)
        {
            // Reads the named property of element and hands that child to GetPhotoVoltaic, so the
            // child, not element, is the object that gets parsed. This overload is for the
            // required case. The documented exception for an absent name is KeyNotFoundException.
            return element.GetObject(propertyName, GetPhotoVoltaic);
        }

        /// <summary>
        /// Tries to get an <see cref="PhotoVoltaic"/> object from the JSON element as an optional element.
        /// </summary>
        /// <param name="element">Element to read from.</param>
        /// <param name="propertyName">Property name on element to read.</param>
        /// <returns>
        /// The <see cref="PhotoVoltaic"/>.
        /// </returns>
        /// <exception cref="ValidationException">map key was not found.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static PhotoVoltaic? TryGetPhotoVoltaic(this JsonElement element, string propertyName)
        {
            // This is the optional form of the overload above. The return type lets it give null
            // where GetPhotoVoltaic would fail, so callers must handle a null PhotoVoltaic.
            return element.TryGetObject(propertyName, GetPhotoVoltaic);
        }

        /// <summary>
        /// Gets an array of <see cref="PhotoVoltaic"/> from the JSON element as an required element.
        /// </summary>
        /// <param name="element">Element to read from.</param>
        /// <returns>
        /// The <see cref="PhotoVoltaic"/> array.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">source or map is null</exception>
        /// <exception cref="KeyNotFoundException">propertyName did not exist in json document.</exception>
        /// <exception cref="ValidationException">map key was not found or if of the expected type.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<PhotoVoltaic> GetPhotoVoltaicArray(this JsonElement element)
        {
            // Treats element itself as the array and maps each item through GetPhotoVoltaic. Each
            // item must be a JSON object laid out as the constructor expects. The result is
            // read-only, and its order is whatever GetObjectArray produces.
            return element.GetObjectArray(GetPhotoVoltaic);
        }

        /// <summary>
        /// Gets an array of <see cref="PhotoVoltaic"/> from the JSON element as an required element.
        /// </summary>
        /// <param name="element">Element to read from.</param>
        /// <param name="propertyName">Property name on element to read.</param>
        /// <returns>
        /// The <see cref="PhotoVoltaic"/> array.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">source or map is null.</exception>
        /// <exception cref="KeyNotFoundException">propertyName did not exist in json document.</exception>
        /// <exception cref="ValidationException">map key was not found.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<PhotoVoltaic> GetPhotoVoltaicArray(this JsonElement element, string propertyName)
        {
            // Reads the array stored under propertyName rather than element itself. Each item is
            // built with the same element-level reader that GetPhotoVoltaic uses.
            return element.GetObjectArray(propertyName, GetPhotoVoltaic);
        }

        /// <summary>
        /// Tries to get the array of <see cref="PhotoVoltaic"/> from the JSON element as an optional element.
        /// </summary>
        /// <param name="element">Element to read from.</param>
        /// <param name="propertyName">Property name on element to read.</param>
        /// <returns>
        /// The <see cref="PhotoVoltaic"/> array.
        /// </returns>
        /// <exception cref="ValidationException">map key was not found.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<PhotoVoltaic>? TryGetPhotoVoltaicArray(this JsonElement element, string propertyName)
        {
            // Optional array form whose return type allows null. Callers should handle a null list
            // as well as an empty one.
            return element.TryGetObjectArray(propertyName, GetPhotoVoltaic);
        }

        #endregion //Methods
    }
}
