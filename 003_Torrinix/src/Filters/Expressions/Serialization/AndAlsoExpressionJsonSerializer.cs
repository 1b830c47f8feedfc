using System.Collections.Generic;
using System.Text.Json;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;

namespace Torrinix.Filters.Expressions.Serialization
{
    /// <summary>
    ///     Provides extension methods for deserializing <see cref="AndAlsoExpression" /> objects from JSON.
    /// </summary>
    public static class AndAlsoExpressionJsonSerializer
    {
        /// <summary>
        ///     Deserializes an <see cref="AndAlsoExpression" /> object from a <see cref="JsonElement" />.
        /// </summary>
        /// <param name="element">The JSON element containing the serialized <see cref="AndAlsoExpression" />.</param>
        /// <returns>The deserialized <see cref="AndAlsoExpression" />.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AndAlsoExpression GetAndAlsoExpression(this JsonElement element) => new AndAlsoExpression(element);

        /// <summary>
        ///     Deserializes an <see cref="AndAlsoExpression" /> object from a <see cref="JsonElement" /> using the specified
        ///     property name.
        /// </summary>
        /// <param name="element">The JSON element containing the serialized <see cref="AndAlsoExpression" />.</param>
        /// <param name="propertyName">The name of the property containing the serialized <see cref="AndAlsoExpression" />.</param>
        /// <returns>The deserialized <see cref="AndAlsoExpression" />.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AndAlsoExpression GetAndAlsoExpression(this JsonElement element, string propertyName) => 
            element.GetObject(propertyName, GetAndAlsoExpression);

        /// <summary>
        ///     Attempts to deserialize an <see cref="AndAlsoExpression" /> object from a <see cref="JsonElement" /> using the
        ///     specified property name.
        /// </summary>
        /// <param name="element">The JSON element containing the serialized <see cref="AndAlsoExpression" />.</param>
        /// <param name="propertyName">The name of the property containing the serialized <see cref="AndAlsoExpression" />.</param>
        /// <returns>The deserialized <see cref="AndAlsoExpression" />, or null if the property is not found.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AndAlsoExpression TryGetAndAlsoExpression(this JsonElement element, string propertyName) => 
            element.TryGetObject(propertyName, GetAndAlsoExpression);

        /// <summary>
        ///     Deserializes a list of <see cref="AndAlsoExpression" /> objects from a <see cref="JsonElement" />.
        /// </summary>
        /// <param name="element">The JSON element containing the serialized array of <see cref="AndAlsoExpression" />.</param>
        /// <returns>The deserialized list of <see cref="AndAlsoExpression" />.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AndAlsoExpression> GetAndAlsoExpressionArray(this JsonElement element) => 
            element.GetObjectArray(GetAndAlsoExpression);

        /// <summary>
        ///     Deserializes a list of <see cref="AndAlsoExpression" /> objects from a <see cref="JsonElement" /> using the
        ///     specified property name.
        /// </summary>
        /// <param name="element">The JSON element containing the serialized array of <see cref="AndAlsoExpression" />.</param>
        /// <param name="propertyName">The name of the property containing the serialized array of <see cref="AndAlsoExpression" />.</param>
        /// <returns>The deserialized list of <see cref="AndAlsoExpression" />.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AndAlsoExpression> GetAndAlsoExpressionArray(this JsonElement element, string propertyName) => 
            element.GetObjectArray(propertyName, GetAndAlsoExpression);

        /// <summary>
        ///     Attempts to deserialize a list of <see cref="AndAlsoExpression" /> objects from a <see cref="JsonElement" />
        ///     using the specified property name.
        /// </summary>
        /// <param name="element">The JSON element containing the serialized array of <see cref="AndAlsoExpression" />.</param>
        /// <param name="propertyName">The name of the property containing the serialized array of <see cref="AndAlsoExpression" />.</param>
        /// <returns>The deserialized list of <see cref="AndAlsoExpression" />, or null if the property is not found.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AndAlsoExpression> TryGetAndAlsoExpressionArray(this JsonElement element, string propertyName) => 
            element.TryGetObjectArray(propertyName, GetAndAlsoExpression);
    } // AndAlsoExpressionJsonSerializer
} // Torrinix.Filters.Expressions.Serialization
