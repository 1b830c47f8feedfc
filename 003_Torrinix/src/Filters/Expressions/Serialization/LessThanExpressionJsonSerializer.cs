using System.Collections.Generic;
using System.Text.Json;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;

namespace Torrinix.Filters.Expressions.Serialization
{
    /// <summary>
    ///     Provides extension methods for deserializing LessThanExpression objects from JSON data.
    /// </summary>
    public static class LessThanExpressionJsonSerializer
    {
        /// <summary>
        ///     Deserializes a LessThanExpression object from a JsonElement.
        /// </summary>
        /// <param name="element">The JsonElement containing the serialized LessThanExpression data.</param>
        /// <returns>The deserialized LessThanExpression object.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static LessThanExpression GetLessThanExpression(this JsonElement element) => new LessThanExpression(element);

        /// <summary>
        ///     Deserializes a LessThanExpression object from a JsonElement with a specified property name.
        /// </summary>
        /// <param name="element">The JsonElement containing the serialized LessThanExpression data.</param>
        /// <param name="propertyName">The name of the property containing the LessThanExpression object.</param>
        /// <returns>The deserialized LessThanExpression object.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static LessThanExpression GetLessThanExpression(this JsonElement element, string propertyName) => 
            element.GetObject(propertyName, GetLessThanExpression);

        /// <summary>
        ///     Deserializes a LessThanExpression object from a JsonElement if the specified property exists.
        /// </summary>
        /// <param name="element">The JsonElement containing the serialized LessThanExpression data.</param>
        /// <param name="propertyName">The name of the property containing the LessThanExpression object.</param>
        /// <returns>The deserialized LessThanExpression object if the property exists, otherwise null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static LessThanExpression TryGetLessThanExpression(this JsonElement element, string propertyName) => 
            element.TryGetObject(propertyName, GetLessThanExpression);

        /// <summary>
        ///     Deserializes a list of LessThanExpression objects from a JsonElement.
        /// </summary>
        /// <param name="element">The JsonElement containing the serialized array of LessThanExpression objects.</param>
        /// <returns>The deserialized list of LessThanExpression objects.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<LessThanExpression> GetLessThanExpressionArray(this JsonElement element) => 
            element.GetObjectArray(GetLessThanExpression);

        /// <summary>
        ///     Deserializes a list of LessThanExpression objects from a JsonElement with a specified property name.
        /// </summary>
        /// <param name="element">The JsonElement containing the serialized array of LessThanExpression objects.</param>
        /// <param name="propertyName">The name of the property containing the array of LessThanExpression objects.</param>
        /// <returns>The deserialized list of LessThanExpression objects.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<LessThanExpression> GetLessThanExpressionArray(this JsonElement element, string propertyName) => 
            element.GetObjectArray(propertyName, GetLessThanExpression);

        /// <summary>
        ///     Deserializes a list of LessThanExpression objects from a JsonElement if the specified property exists.
        /// </summary>
        /// <param name="element">The JsonElement containing the serialized array of LessThanExpression objects.</param>
        /// <param name="propertyName">The name of the property containing the array of LessThanExpression objects.</param>
        /// <returns>The deserialized list of LessThanExpression objects if the property exists, otherwise null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<LessThanExpression> TryGetLessThanExpressionArray(this JsonElement element, string propertyName) => 
            element.TryGetObjectArray(propertyName, GetLessThanExpression);
    } // LessThanExpressionJsonSerializer
} // Torrinix.Filters.Expressions.Serialization
