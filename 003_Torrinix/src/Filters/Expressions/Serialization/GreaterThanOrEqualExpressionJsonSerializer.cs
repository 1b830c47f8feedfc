using System.Collections.Generic;
using System.Text.Json;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;

namespace Torrinix.Filters.Expressions.Serialization
{
    /// <summary>
    ///     Provides extension methods for deserializing <see cref="GreaterThanOrEqualExpression" /> objects from JSON.
    /// </summary>
    public static class GreaterThanOrEqualExpressionJsonSerializer
    {
        /// <summary>
        ///     Deserializes a <see cref="GreaterThanOrEqualExpression" /> object from a <see cref="JsonElement" />.
        /// </summary>
        /// <param name="element">The JSON element to deserialize from.</param>
        /// <returns>The deserialized <see cref="GreaterThanOrEqualExpression" /> object.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GreaterThanOrEqualExpression GetGreaterThanOrEqualExpression(this JsonElement element) => new GreaterThanOrEqualExpression(element);

        /// <summary>
        ///     Deserializes a <see cref="GreaterThanOrEqualExpression" /> object from a JSON property within a
        ///     <see cref="JsonElement" />.
        /// </summary>
        /// <param name="element">The JSON element containing the property to deserialize from.</param>
        /// <param name="propertyName">The name of the property to deserialize.</param>
        /// <returns>The deserialized <see cref="GreaterThanOrEqualExpression" /> object.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GreaterThanOrEqualExpression GetGreaterThanOrEqualExpression(this JsonElement element, string propertyName) => 
            element.GetObject(propertyName, GetGreaterThanOrEqualExpression);

        /// <summary>
        ///     Deserializes a <see cref="GreaterThanOrEqualExpression" /> object from a JSON property within a
        ///     <see cref="JsonElement" />.
        /// </summary>
        /// <param name="element">The JSON element containing the property to deserialize from.</param>
        /// <param name="propertyName">The name of the property to deserialize.</param>
        /// <returns>The deserialized <see cref="GreaterThanOrEqualExpression" /> object, or null if the property does not exist.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GreaterThanOrEqualExpression TryGetGreaterThanOrEqualExpression(this JsonElement element, string propertyName) => 
            element.TryGetObject(propertyName, GetGreaterThanOrEqualExpression);

        /// <summary>
        ///     Deserializes a list of <see cref="GreaterThanOrEqualExpression" /> objects from a <see cref="JsonElement" />.
        /// </summary>
        /// <param name="element">The JSON element to deserialize from.</param>
        /// <returns>The deserialized list of <see cref="GreaterThanOrEqualExpression" /> objects.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<GreaterThanOrEqualExpression> GetGreaterThanOrEqualExpressionArray(this JsonElement element) => 
            element.GetObjectArray(GetGreaterThanOrEqualExpression);

        /// <summary>
        ///     Deserializes a list of <see cref="GreaterThanOrEqualExpression" /> objects from a JSON property within a
        ///     <see cref="JsonElement" />.
        /// </summary>
        /// <param name="element">The JSON element containing the property to deserialize from.</param>
        /// <param name="propertyName">The name of the property to deserialize.</param>
        /// <returns>The deserialized list of <see cref="GreaterThanOrEqualExpression" /> objects.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<GreaterThanOrEqualExpression> GetGreaterThanOrEqualExpressionArray(this JsonElement element, string propertyName) => 
            element.GetObjectArray(propertyName, GetGreaterThanOrEqualExpression);

        /// <summary>
        ///     Deserializes a list of <see cref="GreaterThanOrEqualExpression" /> objects from a JSON property within a
        ///     <see cref="JsonElement" />.
        /// </summary>
        /// <param name="element">The JSON element containing the property to deserialize from.</param>
        /// <param name="propertyName">The name of the property to deserialize.</param>
        /// <returns>
        ///     The deserialized list of <see cref="GreaterThanOrEqualExpression" /> objects, or null if the property
        ///     does not exist.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<GreaterThanOrEqualExpression> TryGetGreaterThanOrEqualExpressionArray(this JsonElement element, string propertyName) => 
            element.TryGetObjectArray(propertyName, GetGreaterThanOrEqualExpression);
    } // GreaterThanOrEqualExpressionJsonSerializer
} // Torrinix.Filters.Expressions.Serialization
