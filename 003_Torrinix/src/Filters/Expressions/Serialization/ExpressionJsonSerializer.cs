/*
 * Reads the JSON form of an expression tree back into the serialization model's Expression type.
 * The root reader looks up the element's nodeType and hands the element to the matching reader for
 * that kind of node. The overloads that take a property name, and the array overloads, pass that
 * root reader as a static lambda to the shared object and array helpers. Any child read through
 * them therefore goes through the same nodeType dispatch. The Try variants use the Try helpers,
 * and TryGetExpressionArray declares a nullable list.
 */
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Filters.Expressions.Serialization
{
    /// <summary>
    /// Class ExpressionJsonSerializer.
    /// </summary>
    public static class ExpressionJsonSerializer
    {
        /// <summary>
        /// Gets the expression.
        /// </summary>
        /// <param name="element">The element.</param>
        public static Torrinix.Filters.Expressions.Serialization.Expression GetExpression(this JsonElement element)
        {
            // nodeType alone decides which concrete kind is built.
            ExpressionType nodeType = element.GetExpressionType("nodeType");

            // Fourteen ExpressionType values are handled: the two logical operators, six
            // comparisons, Constant, Convert, Lambda, MemberAccess, Call and Parameter. Each case
            // returns directly, so there is no fall-through.
            switch (nodeType)
            {
                case ExpressionType.AndAlso: return element.GetAndAlsoExpression();
                case ExpressionType.Constant: return element.GetConstantExpression();
                case ExpressionType.Convert: return element.GetConvertExpression();
                case ExpressionType.Equal: return element.GetEqualExpression();
                case ExpressionType.GreaterThan: return element.GetGreaterThanExpression();
                case ExpressionType.GreaterThanOrEqual: return element.GetGreaterThanOrEqualExpression();
                case ExpressionType.Lambda: return element.GetLambdaExpression();
                case ExpressionType.LessThan: return element.GetLessThanExpression();
                case ExpressionType.LessThanOrEqual: return element.GetLessThanOrEqualExpression();
                case ExpressionType.MemberAccess: return element.GetMemberExpression();
                case ExpressionType.Call: return element.GetMethodCallExpression();
                case ExpressionType.NotEqual: return element.GetNotEqualExpression();
                case ExpressionType.OrElse: return element.GetOrElseExpression();
                case ExpressionType.Parameter: return element.GetParameterExpression();
                // Any other node type, such as Add, ends reading with a JsonException whose
                // message reads nodeType from the element a second time.
                default: throw new JsonException($"Invalid virtual discriminator: '{element.GetExpressionType("nodeType")}'.");
            }
        }

        /// <summary>
        /// Gets the expression.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="propertyName">Name of the property.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Filters.Expressions.Serialization.Expression GetExpression(this JsonElement element, string propertyName)
			=> element.GetObject(propertyName, static element => element.GetExpression());
			
        /// <summary>
        /// Tries the get expression.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="propertyName">Name of the property.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Filters.Expressions.Serialization.Expression TryGetExpression(this JsonElement element, string propertyName)
			=> element.TryGetObject(propertyName, static element => element.GetExpression());
			
        /// <summary>
        /// Gets the expression array.
        /// </summary>
        /// <param name="element">The element.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Filters.Expressions.Serialization.Expression> GetExpressionArray(this JsonElement element)
			=> element.GetObjectArray(static element => element.GetExpression());

		/// <summary>
		/// Gets the expression array.
		/// </summary>
		/// <param name="element">The element.</param>
		/// <param name="propertyName">Name of the property.</param>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Filters.Expressions.Serialization.Expression> GetExpressionArray(this JsonElement element, string propertyName)
			=> element.GetObjectArray(propertyName, static element => element.GetExpression());

		/// <summary>
		/// Tries the get expression array.
		/// </summary>
		/// <param name="element">The element.</param>
		/// <param name="propertyName">Name of the property.</param>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Filters.Expressions.Serialization.Expression>? TryGetExpressionArray(this JsonElement element, string propertyName)
			=> element.TryGetObjectArray(propertyName, static element => element.GetExpression());
	}
}
