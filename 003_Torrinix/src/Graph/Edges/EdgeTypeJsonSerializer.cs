using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Graph.Edges
{
    /// <summary>
    /// JSON helpers that read EdgeType values stored as enum names in strings rather than numbers.
    /// </summary>
    public static class EdgeTypeJsonSerializer
    {
        /// <summary>
        ///  Gets the resource's type attribute based on the string representation of the element.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EdgeType GetEdgeType(this JsonElement element)
        {
            // Reads the element itself as the enum string, not a property of it.
            return element.GetStringEnum<EdgeType>();
        }

        /// <summary>
        ///  Gets the resource's type attribute based on the string representation of the element.
        /// </summary>
        /// <param name="propertyName">The name of the property to get as a <see cref="EdgeType"/>.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EdgeType GetEdgeType(this JsonElement element, string propertyName)
        {
            return element.GetStringEnum<EdgeType>(propertyName);
        }

        /// <summary>
        ///  Gets the resource's type attribute based on the string representation of the element.
        /// </summary>
        /// <param name="propertyName">The name of the property to get as a <see cref="EdgeType"/>.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EdgeType? TryGetEdgeType(this JsonElement element, string propertyName)
        {
            // The Try form returns null instead of the plain form's result when the property
            // cannot be read as an EdgeType.
            return element.TryGetStringEnum<EdgeType>(propertyName);
        }

        /// <summary>
        /// Gets the json property value name and converts it to a <see cref="EdgeType"/>.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EdgeType> GetEdgeTypeArray(this JsonElement element)
        {
            return element.GetStringEnumArray<EdgeType>();
        }

        /// <summary>
        /// Gets the json property value name and converts it to a <see cref="EdgeType"/>.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EdgeType> GetEdgeTypeArray(this JsonElement element, string propertyName)
        {
            return element.GetStringEnumArray<EdgeType>(propertyName);
        }

        /// <summary>
        /// Gets the json property value name and converts it to a <see cref="EdgeType"/>.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EdgeType> TryGetEdgeTypeArray(this JsonElement element, string propertyName)
        {
            // The Try array form returns a list even though the single Try form returns a nullable
            // value.
            return element.TryGetStringEnumArray<EdgeType>(propertyName);
        }
    }
}
