using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix
{
    /// <summary>
    /// Provides helper methods to convert a JSON element to a specified object.
    /// </summary>
    public static class UnitOfAreaJsonSerializer
    {
        #region Methods

        /// <summary>
        /// Converts the <see cref="UnitOfArea"/> from the JSON <paramref name="element"/>
        /// </summary>
        /// <param name="element">The <see cref="JsonElement"/> that contains the value of a <see cref="UnitOfArea"/></param>
        /// <returns>The converted value</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UnitOfArea GetUnitOfArea(this JsonElement element)
        {
            // Every member of this class only fixes the enum type for the Torrinix.Text.Json helper
            // of the same shape, so parsing, case handling and failures are those of the helper.
            return element.GetEnum<UnitOfArea>();
        }

        /// <summary>
        /// Converts the <see cref="UnitOfArea"/> from the <paramref name="element"/> by its <paramref name="propertyName"/>
        /// </summary>
        /// <param name="element">The <see cref="JsonElement"/> that contains the value of a <see cref="UnitOfArea"/></param>
        /// <param name="propertyName">The property name of the element to convert</param>
        /// <returns>The converted value</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UnitOfArea GetUnitOfArea(this JsonElement element, string propertyName)
        {
            return element.GetEnum<UnitOfArea>(propertyName);
        }

        /// <summary>
        /// Converts the <see cref="UnitOfArea"/> from the <paramref name="element"/> by its <paramref name="propertyName"/> if exists
        /// </summary>
        /// <param name="element">The <see cref="JsonElement"/> that maybe contains the value of a <see cref="UnitOfArea"/></param>
        /// <param name="propertyName">The property name of the element to convert</param>
        /// <returns>The converted value if exists; otherwise null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UnitOfArea? TryGetUnitOfArea(this JsonElement element, string propertyName)
        {
            // Use the Try form for optional properties: a missing property gives null instead of
            // failing.
            return element.TryGetEnum<UnitOfArea>(propertyName);
        }

        /// <summary>
        /// Converts the collection of <see cref="UnitOfArea"/> from the JSON <paramref name="element"/>
        /// </summary>
        /// <param name="element">The <see cref="JsonElement"/> that contains the collection of <see cref="UnitOfArea"/></param>
        /// <returns>The converted array</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UnitOfArea> GetUnitOfAreaArray(this JsonElement element)
        {
            return element.GetEnumArray<UnitOfArea>();
        }

        /// <summary>
        /// Converts the collection of <see cref="UnitOfArea"/> from the <paramref name="element"/> by its <paramref name="propertyName"/>
        /// </summary>
        /// <param name="element">The <see cref="JsonElement"/> that contains the collection of <see cref="UnitOfArea"/></param>
        /// <param name="propertyName">The property name of the element to convert</param>
        /// <returns>The converted array</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UnitOfArea> GetUnitOfAreaArray(this JsonElement element, string propertyName)
        {
            return element.GetEnumArray<UnitOfArea>(propertyName);
        }

        /// <summary>
        /// Converts the collection of <see cref="UnitOfArea"/> from the <paramref name="element"/> by its <paramref name="propertyName"/> if exists
        /// </summary>
        /// <param name="element">The <see cref="JsonElement"/> that maybe contains the collection of <see cref="UnitOfArea"/></param>
        /// <param name="propertyName">The property name of the element to convert</param>
        /// <returns>The converted array if exists; otherwise empty.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UnitOfArea> TryGetUnitOfAreaArray(this JsonElement element, string propertyName)
        {
            // A missing property gives an empty list, so callers can enumerate the result without
            // a null check.
            return element.TryGetEnumArray<UnitOfArea>(propertyName);
        }

        #endregion
    }
}
