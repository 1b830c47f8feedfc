namespace Torrinix.Actors.Devices.Selmelix.Components
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.CompilerServices;
    using System.Text.Json;

    using Torrinix.Text.Json;

    /// <summary>
    /// Provides helpers to read <see cref="ElectricVehicleState"/> objects from JSON.
    /// </summary>
    public static class ElectricVehicleStateJsonSerializer
    {
        #region Methods

        /// <summary>
        /// Gets the <see cref="ElectricVehicleState" /> object from the JSON as an required element.
        /// </summary>
        /// <param name="element">Element to read from.</param>
        /// <returns>
        /// The <see cref="ElectricVehicleState"/>.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">source or map is null.</exception>
        /// <exception cref="KeyNotFoundException">propertyName did not exist in json document.</exception>
        /// <exception cref="ValidationException">map key was not found.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ElectricVehicleState GetElectricVehicleState(this JsonElement element)
        {
            // Builds the record directly from this element. "state" and "currentType" are read
            // with try readers, so ChargingState and Type stay null when those properties are
            // absent. Note that "currentType" feeds the Type property and "state" feeds
            // ChargingState.
            return new ElectricVehicleState(element);
        }

        /// <summary>
        /// Gets the <see cref="ElectricVehicleState"/> object from the JSON element as an required element.
        /// </summary>
        /// <param name="element">Element to read from.</param>
        /// <param name="propertyName">Property name on element to read.</param>
        /// <returns>
        /// The <see cref="ElectricVehicleState"/>.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">source or map is null.</exception>
        /// <exception cref="KeyNotFoundException">propertyName did not exist in json document.</exception>
        /// <exception cref="ValidationException">map key was not found.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ElectricVehicleState GetElectricVehicleState(this JsonElement element, string propertyName)
        {
            // Reads the named property of element and parses that child as the object. This
            // overload is for the required case, and the documented exception for an absent name
            // is KeyNotFoundException.
            return element.GetObject(propertyName, GetElectricVehicleState);
        }

        /// <summary>
        /// Tries to get an <see cref="ElectricVehicleState"/> object from the JSON element as an optional element.
        /// </summary>
        /// <param name="element">Element to read from.</param>
        /// <param name="propertyName">Property name on element to read.</param>
        /// <returns>
        /// The <see cref="ElectricVehicleState"/>.
        /// </returns>
        /// <exception cref="ValidationException">map key was not found.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ElectricVehicleState? TryGetElectricVehicleState(this JsonElement element, string propertyName)
        {
            // Optional form whose return type allows null. Callers must handle a null
            // ElectricVehicleState.
            return element.TryGetObject(propertyName, GetElectricVehicleState);
        }

        /// <summary>
        /// Gets an array of <see cref="ElectricVehicleState"/> from the JSON element as an required element.
        /// </summary>
        /// <param name="element">Element to read from.</param>
        /// <returns>
        /// The <see cref="ElectricVehicleState"/> array.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">source or map is null</exception>
        /// <exception cref="KeyNotFoundException">propertyName did not exist in json document.</exception>
        /// <exception cref="ValidationException">map key was not found or if of the expected type.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ElectricVehicleState> GetElectricVehicleStateArray(this JsonElement element)
        {
            // Treats element itself as the array and maps each item through
            // GetElectricVehicleState. Each item must be an object that the JSON constructor can
            // read. The result is read-only.
            return element.GetObjectArray(GetElectricVehicleState);
        }

        /// <summary>
        /// Gets an array of <see cref="ElectricVehicleState"/> from the JSON element as an required element.
        /// </summary>
        /// <param name="element">Element to read from.</param>
        /// <param name="propertyName">Property name on element to read.</param>
        /// <returns>
        /// The <see cref="ElectricVehicleState"/> array.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">source or map is null.</exception>
        /// <exception cref="KeyNotFoundException">propertyName did not exist in json document.</exception>
        /// <exception cref="ValidationException">map key was not found.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ElectricVehicleState> GetElectricVehicleStateArray(this JsonElement element, string propertyName)
        {
            // Reads the array under propertyName rather than element itself, and builds each item
            // with the element-level reader.
            return element.GetObjectArray(propertyName, GetElectricVehicleState);
        }

        /// <summary>
        /// Tries to get the array of <see cref="ElectricVehicleState"/> from the JSON element as an optional element.
        /// </summary>
        /// <param name="element">Element to read from.</param>
        /// <param name="propertyName">Property name on element to read.</param>
        /// <returns>
        /// The <see cref="ElectricVehicleState"/> array.
        /// </returns>
        /// <exception cref="ValidationException">map key was not found.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ElectricVehicleState>? TryGetElectricVehicleStateArray(this JsonElement element, string propertyName)
        {
            // Optional array form whose return type allows null. Callers should handle a null list
            // as well as an empty one.
            return element.TryGetObjectArray(propertyName, GetElectricVehicleState);
        }

        #endregion //Methods
    }
}
